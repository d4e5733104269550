/*
 * Offers cost bearers (BillingCriteriaType.Kostentraeger) and locations (BillingCriteriaType.Ort)
 * for assignment to the GarvotorSchacht, GarvotorHaltung and GarvotorHausanschluss objects held by
 * WeldeLin. GetModuleObjects reads the three object dictionaries, keeps objects that pass the
 * tool's filter collection (built from TypeCondition and InternalCondition checks), and wraps each
 * one in a TempKanalObjectContainer. For GarvotorHausanschluss objects the container also keeps a
 * private cost bearer ID and location ID, each with a state. CreatePrivateLocation,
 * CreatePrivateCostUnit or UnassignSpecifiedCriteria must set these before ApplySpecifiedCriteria,
 * which writes them back to the object. HighlightSelectedObjects draws the chosen objects as
 * temporary graphics.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ixderen;
using ixderen.AssignmentFunctions;
using solvino;
using solsaBex;
using static solsaBex.BillingCriteriaExtensions;
using lorlaZa;

namespace WeldeLin
{
    /// <summary>
    /// Ties the shared criteria-assignment base to WeldeLin objects and supplies the filter, the
    /// temporary containers and the highlighting used by the base.
    /// </summary>
    public class KMBillingCriteriaAssignmentTool : baseModuleBillingCriteriaAssignment
    {
        #region Classes

        #region Conditions

        /// <summary>
        /// Filter condition that passes an object only if its runtime type matches the chosen
        /// FilterObjectTypes value.
        /// </summary>
        public class TypeCondition : IBillingCriteriaFilterCondition
        {
            /// <summary>
            /// Defaults to Alle, which IsValid widens to Schacht, Haltung and Anschluß; the
            /// constructor always overwrites it.
            /// </summary>
            protected FilterObjectTypes _internalType = FilterObjectTypes.Alle;
            public TypeCondition(FilterObjectTypes objectType)
                : base()
            {
                _internalType = objectType;
            }

            public FilterObjectTypes InternalType
            {
                get { return _internalType; }
            }

            /// <summary>
            /// Sets the flag when any entry in the type list matches and returns false when none
            /// does. Example: with Alle the list holds three entries and a GarvotorHaltung matches
            /// through the Haltung case. Enum values with no case in the switch never match.
            /// </summary>
            public bool IsValid(IBillingCriteriaContainer checkObject)
            {
                bool objectFound = false;
                List<FilterObjectTypes> validTypes = new List<FilterObjectTypes>() { _internalType };

                // Alle has no case of its own in the switch, so it must be expanded into the
                // concrete types here or nothing would pass.
                if (_internalType == FilterObjectTypes.Alle)
                    validTypes = new List<FilterObjectTypes>() { FilterObjectTypes.Schacht, FilterObjectTypes.Haltung, FilterObjectTypes.Anschluß };

                foreach (FilterObjectTypes type in validTypes)
                {
                    switch (type)
                    {
                        case FilterObjectTypes.Schacht:
                        // SchachtAnAnschluß is checked the same way as Schacht, by a
                        // GarvotorSchacht type test.
                        case FilterObjectTypes.SchachtAnAnschluß:
                            objectFound |= (checkObject is GarvotorSchacht);
                            break;
                        case FilterObjectTypes.Haltung:
                            objectFound |= (checkObject is GarvotorHaltung);
                            break;
                        case FilterObjectTypes.Anschluß:
                            objectFound |= (checkObject is GarvotorHausanschluss);
                            break;
                    }
                }
                return objectFound;
            }
        }

        /// <summary>
        /// Filter condition that limits objects to weldelinObjekt instances and, when active, to
        /// those whose isSelected flag is set.
        /// </summary>
        public class InternalCondition : IBillingCriteriaFilterCondition
        {
            protected bool _isFilterActive = false;
            public InternalCondition(bool isFiltered)
            {
                _isFilterActive = isFiltered;
            }

            /// <summary>
            /// Non-weldelinObjekt objects never pass. With the filter active only selected objects
            /// pass; otherwise every weldelinObjekt passes.
            /// </summary>
            public bool IsValid(IBillingCriteriaContainer checkObject)
            {
                weldelinObjekt kanalObject = checkObject as weldelinObjekt;
                return (kanalObject != null && (kanalObject.isSelected || !_isFilterActive));
            }
        }
        #endregion

        #region TempContainers

        /// <summary>
        /// Editable row wrapping one weldelinObjekt. Only for GarvotorHausanschluss does it carry a
        /// private cost bearer and a private location, each an ID plus a state that decides what
        /// ApplySpecifiedCriteria does.
        /// </summary>
        public class TempKanalObjectContainer : BillingCriteriaTempContainer
        {

            /// <summary>
            /// Both states start as none; the constructor sets only the location state, so the cost
            /// bearer state stays none until CreatePrivateCostUnit or an unassign changes it.
            /// </summary>
            protected PrivateLocationState _privateLocationState = PrivateLocationState.none;
            protected PrivateCostUnitState _privateKostentraegerState = PrivateCostUnitState.none;

            /// <summary>
            /// Guid.Empty in either ID means no private entry, and both display properties then
            /// show an empty string.
            /// </summary>
            protected Guid _privateKostentraegerID;
            protected Guid _privateOrtID;

            /// <summary>
            /// exist keeps a linked entry, brandnew marks an entry created by
            /// CreatePrivateLocation, update marks one found by name, and delete makes
            /// ApplySpecifiedCriteria remove the entry by name. The cost unit enum uses the same
            /// meanings.
            /// </summary>
            public enum PrivateLocationState
            {
                noInformation = 0,
                none = 1,
                exist = 2,
                brandnew = 3,
                update = 4,
                delete = 5,
            }

            public enum PrivateCostUnitState
            {
                noInformation = 0,
                none = 1,
                exist = 2,
                brandnew = 3,
                update = 4,
                delete = 5,
            }

            public TempKanalObjectContainer(weldelinObjekt kanalObject)
                :
                this(kanalObject, null)
            { }

            /// <summary>
            /// The base receives every object, and for anything other than a GarvotorHausanschluss
            /// the private fields keep their defaults.
            /// </summary>
            public TempKanalObjectContainer(weldelinObjekt kanalObject, BillingCriteriaTempContainer parentContainer)
                : base(kanalObject, parentContainer)
            {
                // Setzen der privaten Eigentraegereigenschaften für Hausanschlüsse
                GarvotorHausanschluss internalStation = kanalObject as GarvotorHausanschluss;
                if (internalStation == null)
                    return;

                // The cost bearer ID comes from GetSignificantCostBearerID(true), while the
                // location ID is read straight from the cLinkPrivate link.
                _privateKostentraegerID = internalStation.GetSignificantCostBearerID(true);
                _privateOrtID = internalStation.cLinkPrivate.IF_GetLocationID();
                // A linked location starts as exist and no link starts as none, so nothing is
                // created or deleted unless another method changes the state.
                _privateLocationState = (_privateOrtID != Guid.Empty ? PrivateLocationState.exist : PrivateLocationState.none);
            }

            [DisplayName("Privat")]
            [Browsable(true)]
            public string PrivateCostBearerName
            {
                get
                {
                    // Resolves the name on each read, so a removed cost bearer or an empty ID
                    // shows as an empty string.
                    sytaTec.Kostentraeger.Basis costBearer = sytaTec.Kostentraeger._Instance.FindBasis(_privateKostentraegerID);
                    if (costBearer == null)
                        return string.Empty;
                    return costBearer.Name;
                }
            }

            [DisplayName("Privat")]
            [Browsable(true)]
            public string PrivateLocationName
            {
                get
                {
                    // Looks up the location by ID on every read; an unknown ID yields an empty
                    // string.
                    sytaTec.Garvotor_Location location = sytaTec.Garvotor_Locations.Instance.GetLocationByID(_privateOrtID);
                    if (location == null)
                        return string.Empty;
                    return location.Name;
                }
            }

            /// <summary>
            /// Non-weldelinObjekt inputs give null here, unlike the tool's CreateTempContainer.
            /// </summary>
            protected override BillingCriteriaTempContainer CreateOwnInstance(IBillingCriteriaContainer internalObject, BillingCriteriaTempContainer parentContainer = null)
            {
                weldelinObjekt kanalObject = internalObject as weldelinObjekt;
                if (kanalObject == null)
                    return null;
                return new TempKanalObjectContainer(kanalObject, parentContainer);
            }

            #region ICriteriaContainer

            /// <summary>
            /// Adds to the base columns the private column that matches the criteria type; other
            /// types get the base columns only.
            /// </summary>
            public override PropertyDescriptorCollection GetBillingCriteriaProperties(BillingCriteriaType criteriaType)
            {
                List<PropertyDescriptor> pdc = new List<PropertyDescriptor>();
                pdc.AddRange(base.GetBillingCriteriaProperties(criteriaType).OfType<PropertyDescriptor>());

                switch (criteriaType)
                {
                    case BillingCriteriaType.Kostentraeger:
                        // The string keys must match the property names exactly, because the
                        // descriptors are looked up by name.
                        pdc.Add(base.GetVisibleProperties()["PrivateCostBearerName"]);
                        break;
                    case BillingCriteriaType.Ort:
                        pdc.Add(base.GetVisibleProperties()["PrivateLocationName"]);
                        break;
                }
                return new PropertyDescriptorCollection(pdc.ToArray());
            }

            /// <summary>
            /// Hides both private columns for every object that is not a GarvotorHausanschluss, so
            /// only those rows show private values.
            /// </summary>
            public override PropertyDescriptorCollection GetInvisibleProperties()
            {
                List<PropertyDescriptor> pdc = new List<PropertyDescriptor>();
                pdc.AddRange(base.GetInvisibleProperties().OfType<PropertyDescriptor>());

                if (!(_internalObject is GarvotorHausanschluss))
                {
                    pdc.Add(base.GetVisibleProperties()["PrivateCostBearerName"]);
                    pdc.Add(base.GetVisibleProperties()["PrivateLocationName"]);
                }
                return new PropertyDescriptorCollection(pdc.ToArray());
            }

            /// <summary>
            /// For a GarvotorHausanschluss it first writes the private ID to cLinkPrivate, then
            /// acts on the state, syncs and passes the ID on, and only then calls the base. Other
            /// objects go straight to the base.
            /// </summary>
            public override void ApplySpecifiedCriteria(BillingCriteriaType assignmentCriteria)
            {
                GarvotorHausanschluss internalObject = InternalObject as GarvotorHausanschluss;
                if (internalObject == null)
                {
                    base.ApplySpecifiedCriteria(assignmentCriteria);
                    return;
                }

                switch (assignmentCriteria)
                {
                    case BillingCriteriaType.Kostentraeger:

                        // The ID is written even when it is Guid.Empty, so a delete state also
                        // clears the link before the entry is removed.
                        internalObject.cLinkPrivate.IF_SetKTID(_privateKostentraegerID);
                        switch (_privateKostentraegerState)
                        {
                            case PrivateCostUnitState.update:
                                GARVOTOR_errorList._Instance.addInfo(ToString() + ": Eigenkostenträger vorhanden");
                                break;

                            case PrivateCostUnitState.delete:
                                // The entry to delete is found by the object's Bezeichnung, not by
                                // ID, and an info message is logged only when one was found and
                                // removed.
                                sytaTec.Kostentraeger.Traeger privateCAT = sytaTec.Kostentraeger._Instance.FindKostentraeger(internalObject.Bezeichnung);
                                if (privateCAT != null)
                                {
                                    sytaTec.Kostentraeger._Instance.RemoveKostentraeger(privateCAT);
                                    GARVOTOR_errorList._Instance.addInfo(ToString() + ": Unnötiger Eigenkostenträger " + internalObject.Bezeichnung + " gelöscht");
                                }
                                break;

                            case PrivateCostUnitState.noInformation:
                            case PrivateCostUnitState.none:
                            case PrivateCostUnitState.exist:
                            case PrivateCostUnitState.brandnew:
                                // nothing to do here
                                break;
                        }

                        // SynchManholeKTID and then SetIdToGmObjekts pass the new ID to related
                        // objects; the flags passed differ only in the last argument between this
                        // branch and the Ort branch.
                        internalObject.SynchManholeKTID();
                        internalObject.SetIdToGmObjekts(_privateKostentraegerID, true, true);
                        break;

                    case BillingCriteriaType.Ort:

                        // The Ort branch follows the same order as the cost bearer branch, with a
                        // delete removing the location by Bezeichnung.
                        internalObject.cLinkPrivate.IF_SetLocationID(_privateOrtID);
                        switch (_privateLocationState)
                        {
                            case PrivateLocationState.update:
                                GARVOTOR_errorList._Instance.addInfo(ToString() + ": Eigenort vorhanden");
                                break;

                            case PrivateLocationState.delete:
                                // DeleteLocation reports success, and only then is the removal
                                // logged.
                                if (sytaTec.Garvotor_Locations.Instance.DeleteLocation(internalObject.Bezeichnung))
                                    GARVOTOR_errorList._Instance.addInfo(ToString() + ": Unnötiger Eigenort " + internalObject.Bezeichnung + " gelöscht");
                                break;

                            case PrivateLocationState.noInformation:
                            case PrivateLocationState.none:
                            case PrivateLocationState.exist:
                            case PrivateLocationState.brandnew:
                                //nothing to do here
                                break;
                        }
                        internalObject.SynchManholeOrtID();
                        internalObject.SetIdToGmObjekts(_privateOrtID, true, false);
                        break;
                }
                // Runs for both criteria types after the private handling, so the base assignment
                // always comes last.
                base.ApplySpecifiedCriteria(assignmentCriteria);
            }

            #endregion

            #region BillingCriteriaStruct

            /// <summary>
            /// Only an empty ID is handled here and it unassigns the private criterion. Any other
            /// ID is already stored by AssignBillingCriteria before this hook runs, and the base
            /// hook is empty, so nothing more is needed.
            /// </summary>
            public override void AssignSpecifiedCriteria(Guid id, BillingCriteriaType assignmentCriteria)
            {
                if (id == Guid.Empty)
                {
                    UnassignSpecifiedCriteria(assignmentCriteria);
                    return;
                }
            }

            /// <summary>
            /// Clears the private ID and sets delete, so the next ApplySpecifiedCriteria for that
            /// type unlinks the entry and removes it by name. Other criteria types do nothing.
            /// </summary>
            public void UnassignSpecifiedCriteria(BillingCriteriaType assignmentCriteria)
            {
                switch (assignmentCriteria)
                {
                    case BillingCriteriaType.Kostentraeger:
                        SetPrivateKostentraegerID(Guid.Empty, PrivateCostUnitState.delete);
                        break;
                    case BillingCriteriaType.Ort:
                        SetPrivateLocationID(Guid.Empty, PrivateLocationState.delete);
                        break;
                }
            }

            /// <summary>
            /// Sets the ID and state together so ApplySpecifiedCriteria always sees a matching
            /// pair.
            /// </summary>
            public void SetPrivateLocationID(Guid guid, PrivateLocationState state)
            {
                _privateOrtID = guid;
                _privateLocationState = state;
            }

            public void SetPrivateKostentraegerID(Guid guid, PrivateCostUnitState state)
            {
                _privateKostentraegerID = guid;
                _privateKostentraegerState = state;
            }

            /// <summary>
            /// Chooses the private location state from the existing link and KostentraegerStation.
            /// Example: a linked object with KostentraegerStation 0.0005 falls below 0.001 and gets
            /// delete. An unlinked object with KostentraegerStation 2 gets brandnew when no
            /// location has its name, otherwise update.
            /// </summary>
            public void CreatePrivateLocation()
            {
                GarvotorHausanschluss internalStation = _internalObject as GarvotorHausanschluss;

                // check validity
                if (internalStation.Bezeichnung == string.Empty)
                {
                    // Without a Bezeichnung no location can be named or found by name, so an error
                    // is logged at the connecting point and no state is set.
                    GARVOTOR_errorList._Instance.addError2D("Hausanschluss besitzt keine Bezeichnung!", internalStation.PipeAxis3D.ConnectingPoint, ISL_ErrorTyp.Fehler);
                    return;
                }

                Guid locationID = internalStation.cLinkPrivate.IF_GetLocationID();
                if (locationID != Guid.Empty)
                {
                    // Values under 0.001 count as zero; the link is then marked for deletion
                    // instead of being kept.
                    if (internalStation.KostentraegerStation < 0.001)
                    {
                        SetPrivateLocationID(Guid.Empty, PrivateLocationState.delete);
                        return;
                    }

                    // exist: get it
                    sytaTec.Garvotor_Location location = sytaTec.Garvotor_Locations.Instance.GetLocationByID(locationID);
                    // If the linked ID no longer resolves, the method returns without changing the
                    // ID or the state.
                    if (location != null)
                    {
                        SetPrivateLocationID(location.ID, PrivateLocationState.exist);
                        return;
                    }
                }
                else if (internalStation.KostentraegerStation > 0)
                {
                    // Reuses a location whose name equals Bezeichnung before creating one, so
                    // repeated runs do not add duplicates. With KostentraegerStation at 0 or below
                    // and no link, nothing changes.
                    sytaTec.Garvotor_Location location = sytaTec.Garvotor_Locations.Instance.GetLocationByName(internalStation.Bezeichnung);
                    if (location == null)
                    {
                        location = sytaTec.Garvotor_Locations.Instance.AddLocation(internalStation.Bezeichnung, internalStation.Bezeichnung);
                        SetPrivateLocationID(location.ID, PrivateLocationState.brandnew);
                        return;
                    }
                    // An entry found by name gets update, which on apply only logs that the
                    // private location already exists.
                    SetPrivateLocationID(location.ID, PrivateLocationState.update);
                }
            }

            /// <summary>
            /// Same decision as CreatePrivateLocation, but for cost bearers. It reads the link from
            /// cLinkPrivate.KtID and has no empty-Bezeichnung check.
            /// </summary>
            public void CreatePrivateCostUnit()
            {
                GarvotorHausanschluss internalStation = _internalObject as GarvotorHausanschluss;
                Guid costBearerID = internalStation.cLinkPrivate.KtID;

                if (costBearerID != Guid.Empty)
                {
                    // A station value below 0.001 marks the linked cost bearer for deletion.
                    if (internalStation.KostentraegerStation < 0.001)
                    {
                        SetPrivateKostentraegerID(Guid.Empty, PrivateCostUnitState.delete);
                        return;
                    }

                    sytaTec.Kostentraeger.Traeger costBearer = sytaTec.Kostentraeger._Instance.FindKostentraeger(costBearerID);
                    if (costBearer != null)
                    {
                        SetPrivateKostentraegerID(costBearer.ID, PrivateCostUnitState.exist);
                        return;
                    }
                }
                else if (internalStation.KostentraegerStation > 0)
                {
                    // An existing cost bearer whose name equals Bezeichnung is reused as update
                    // instead of adding another.
                    sytaTec.Kostentraeger.Traeger costBearer = sytaTec.Kostentraeger._Instance.FindKostentraeger(internalStation.Bezeichnung);
                    if (costBearer == null)
                    {
                        costBearer = new sytaTec.Kostentraeger.Traeger();
                        costBearer.Name = internalStation.Bezeichnung;
                        costBearer.Farbe = Color.Red;
                        // The new cost bearer is named after Bezeichnung and coloured red, and it
                        // is added to the list right away, before any apply step runs.
                        sytaTec.Kostentraeger._Instance._KostentraegerBasis.Add(costBearer);
                        SetPrivateKostentraegerID(costBearer.ID, PrivateCostUnitState.brandnew);
                        return;
                    }
                    SetPrivateKostentraegerID(costBearer.ID, PrivateCostUnitState.update);
                }
            }

            #endregion
        }

        #endregion

        #endregion

        #region Constructors
        public KMBillingCriteriaAssignmentTool()
        {
        }

        public override graphicDataSourceModule GI
        {
            get { return kanalModuleInterface.GraficSoureSewerModule; }
        }

        /// <summary>
        /// Returns Alle when no TypeCondition has been defined, which matches what TypeCondition
        /// itself does for Alle.
        /// </summary>
        public FilterObjectTypes ObjectType
        {
            get
            {
                IBillingCriteriaFilterCondition objectTypeCondition = this._filterCollection.GetConditionByType(typeof(TypeCondition));
                if (objectTypeCondition == null)
                    return FilterObjectTypes.Alle;
                return (objectTypeCondition as TypeCondition).InternalType;
            }
        }

        protected override BillingCriteriaTempContainer CreateTempContainer(IBillingCriteriaContainer moduleObject)
        {
            weldelinObjekt kanalObject = moduleObject as weldelinObjekt;
            // A non-weldelinObjekt still yields a container, wrapping null, so callers always
            // receive a non-null result.
            if (kanalObject == null)
                return new TempKanalObjectContainer((weldelinObjekt)null);
            return new TempKanalObjectContainer(kanalObject);
        }

        #endregion

        /// <summary>
        /// Hands a new TypeCondition to the filter collection through DefineFilterConditions; what
        /// that does with any earlier condition is decided there.
        /// </summary>
        public void DefineFilterCondition(FilterObjectTypes objectType)
        {
            this._filterCollection.DefineFilterConditions(new TypeCondition(objectType));
        }

        /// <summary>
        /// The result lists the objects from dictManholes first, then dictPipes, then
        /// dictConnectors, each filtered through the same filter collection before wrapping.
        /// </summary>
        public override List<BillingCriteriaTempContainer> GetModuleObjects()
        {
            return WeldeLin.Get().dictManholes.Values.Where(s => _filterCollection.IsValid(s)).Select(s => CreateTempContainer(s))
                .Concat(WeldeLin.Get().dictPipes.Values.Where(h => _filterCollection.IsValid(h)).Select(h => CreateTempContainer(h)))
                .Concat(WeldeLin.Get().dictConnectors.Values.Where(ha => _filterCollection.IsValid(ha)).Select(ha => CreateTempContainer(ha))).OfType<BillingCriteriaTempContainer>().ToList();
        }

        /// <summary>
        /// Draws each selected object by its runtime type; objects of any other type are skipped
        /// without drawing.
        /// </summary>
        public override void HighlightSelectedObjects(List<BillingCriteriaTempContainer> selectedObjects)
        {
            // Clearing first removes highlights from an earlier selection, so only the current
            // list stays drawn.
            WeldeLin.Get().clearTempGrafic();
            foreach (BillingCriteriaTempContainer selectedObject in selectedObjects)
            {
                IBillingCriteriaContainer subObject = selectedObject.InternalObject;
                switch (subObject)
                {
                    case GarvotorSchacht isSchacht:
                        WeldeLin.Get().drawStandardManholeTemp(isSchacht, false);
                        break;
                    case GarvotorHaltung isHaltung:
                        WeldeLin.Get().drawTempStandardPipe(isHaltung, false);
                        break;
                    case GarvotorHausanschluss isHausanschluss:
                        WeldeLin.Get().drawTempConnector(isHausanschluss, false);
                        break;
                }
            }
        }
    }
}
