/*
 * Base class that links a network object to calculation, billing, quantity export and graphics
 * code. Most properties read or write the calculation link cLink (archive id, finalization dates,
 * location, cost bearer), so that object must exist before they are used. Export code fills the
 * pavement range lists, builds volume objects stationed along the object, sizes trench widths and
 * writes DA11 lines. Position numbers (OZ) are looked up in ozList by type, layer or depth, and
 * user formulas become numeric quantities. Many virtual members return an empty string, zero, -1
 * or null here, and subtypes such as GarvotorHaltung replace them.
 */
using System;
using System.Collections.Generic;
using sytaTec;
using zendaZa;
using solsaBex;
using callator;
using talbeNia;
using selneVo;
using System.Windows.Forms;
using DevExpress.XtraBars;
using System.Linq;
using System.Data;
using GeometrieManager;
using fennoNor;
using solvino;
using telsaLor;
using WeldeLin.toolClasses;
using System.ComponentModel;
using static talbeNia.filterFramework;
using zalroRia;

using System.Drawing;
using System.Linq.Expressions;
using WeldeLin.TrenchStations;


namespace WeldeLin
{
    /// <summary>
    /// Baseclass for linking object to calcsheet
    /// </summary>
    public abstract class weldelinObjekt : BaseClassReferenceGUID,
        isl_interface_property, isl_interface_objectSelection,
        isl_interface_DA11_parentCoupleObject, isl_interface_Sewer, IFormulaProvider, IFilterObject, IBillingCriteriaContainer, IGeoInsideSelection,
        IFilterSpatialInsidePolygon, IFilterBase
    {
        /// <summary>
        /// Backing value for _ObjectID; Guid.Empty means no id yet, which is the case CreateGuid
        /// checks before creating one.
        /// </summary>
        private Guid objectID = Guid.Empty;

        /// <summary>
        /// Object number, returned by Nummer and GetName, used to build names in
        /// createSymbolicObject and as the OwnerNr filter value in AddGM_obj.
        /// </summary>
        protected string nummer = "";
        protected string bezeichnung = "";
        public bool isSelected;
        public bool hasCalculatedAllFormulas;

        public string Strassenname = "";
        public string Strassenschluessel = "";

        /// <summary>
        /// Print rows held per object; nothing in this class fills or reads the list.
        /// </summary>
        public List<printRow> printList = new List<printRow>();
        
        /// <summary>
        /// Main calculation link. Azid, finalization, location, BrzOrtID and cost bearer properties
        /// all read or write this instance, and it is passed to every QuantityContainer created
        /// here.
        /// </summary>
        public clsCalculationLink cLink = new clsCalculationLink(true);
        /// <summary>
        /// Second calculation link, created with the parameterless constructor; this class only
        /// creates it.
        /// </summary>
        public clsCalculationLink cLinkPrivate = new clsCalculationLink();

        #region linking

        /// <summary>
        /// Position number links per quantity type, with depth bounds and layer indexes. The
        /// getIndividualOZ* methods search it and setIndividualOZByType and addOZToList change it.
        /// </summary>
        private List<garvotorOzLink> ozList = new List<garvotorOzLink>();

        /// <summary>
        /// hier reinlegen welche kinderobjekte an welchen stationierungen liegen
        /// </summary>
        protected List<solsaBex.garvotor_interface_DA11_childCoupleLinkContainer> da11Links = new List<garvotor_interface_DA11_childCoupleLinkContainer>();
        #endregion

        /// <summary>
        /// Name field with no use in this class.
        /// </summary>
        public string isybauName = "";

        /// <summary>
        /// Chooses the source list in GetFullFormulaList: true reads the sorted print rows, false
        /// reads _quantityList. CalculateUserFormulas sets it.
        /// </summary>
        private bool _isPDF = true;

        /// <summary>
        /// Holds the sorted rows used for PDF output, read by GetSpecialPositionList and
        /// GetQuantities.
        /// </summary>
        public clsPrintContainer PrintContainer = new clsPrintContainer();

        #region aushub, verfüll, verbau und oberbau

        /// <summary>
        /// DA11 quantity rows, used as the source in GetSpecialPositionList when not building a PDF
        /// list.
        /// </summary>
        private List<Datenart11> _quantityList = new List<Datenart11>();
        /// <summary>
        /// User formula copies attached to this object. addFormula adds copies, delFormula removes
        /// by ID and saveFormulaLinks writes one link row per entry.
        /// </summary>
        private List<GARVOTOR_UserFormula> userFormulasDef = new List<GARVOTOR_UserFormula>();
        /// <summary>
        /// Numeric quantities of the object. User formula entries are flagged isUserFormula so
        /// RemoveUserFormulaQuantities can drop them before each recalculation.
        /// </summary>
        protected List<QuantityContainer> numericQuantities = new List<QuantityContainer>();

        private List<VolumenObjektSewer> aushubObjekte = new List<VolumenObjektSewer>();
        private List<VolumenObjektSewer> verfuellObjekte = new List<VolumenObjektSewer>();
        private List<VolumenObjektSewer> verbauObjekte = new List<VolumenObjektSewer>();
        /// <summary>
        /// Pavement ranges for the cut (old surface); addPavement, getPavementObjAtStation and
        /// GetPavementAtStation use this list when isOld or isCut is true.
        /// </summary>
        private List<garvotor_interface_oberbauten3D_sewerPavement> aushubOberbau = new List<garvotor_interface_oberbauten3D_sewerPavement>();
        /// <summary>
        /// Pavement ranges to rebuild (new surface), the list used when isOld or isCut is false.
        /// </summary>
        private List<garvotor_interface_oberbauten3D_sewerPavement> einbauOberbau = new List<garvotor_interface_oberbauten3D_sewerPavement>();


        /// <summary>
        /// Created lazily by the FormulaManager getter; CalculateUserFormulas reads this field
        /// directly.
        /// </summary>
        private callator.UserFormulaManager formulaManager;
        #endregion

        protected weldelinObjekt() : base()
        {

        }

        #region PublicProperties not Browsable
        [Browsable(false)]
        public string calcDescription
        {
            get
            {
                // Example: an object with AZ "123" and a real finalization gives "<ToString> AZ:
                // 123 Fertigstellung: <short date>". An empty Azid leaves out the AZ part.
                string descr = this.ToString();
                if (cLink.Azid != "")
                {
                    descr += " AZ: " + cLink.Azid;
                }
                // An existing object counts as finalized, so the date part is added even when no
                // real finalization date was set.
                if (TestIsFinalized())
                {
                    descr += " Fertigstellung: " + TotalFinalizationReal.ToShortDateString();
                }
                return descr;
            }
        }

        protected bool isExisting;
        [Browsable(false)]
        public bool IsExisting
        {
            get { return isExisting; }
            set { isExisting = value; }
        }

        /// <summary>
        /// archiv id
        /// </summary>
        [Browsable(false)]
        public string AzID
        {
            get { return cLink.Azid; }
            set { cLink.Azid = value; }
        }

        [Browsable(false)]
        public DateTime TotalFinalizationReal
        {
            get { return cLink.FinalisationReal; }
            set { cLink.FinalisationReal = value; }
        }
        [Browsable(false)]
        public DateTime TotalFinalizationPlaned
        {
            get { return cLink.FinalisationPlaned; }
            set { cLink.FinalisationPlaned = value; }
        }
        [Browsable(false)]
        public bool IsFinalizedReal
        {
            get { return cLink.IsFinalizedReal; }
            set { cLink.IsFinalizedReal = value; }
        }

        #region oberbauten
        /// <summary>
        /// aus was für einem oberbau die aushubränder geschnitten werden müssen, wenn teilfertigstellung dann kanstdasselbe sein
        /// </summary>
        [Browsable(false)]
        public List<garvotor_interface_oberbauten3D_sewerPavement> AushubOberbau { get { return aushubOberbau; } set { aushubOberbau = value; } }
        /// <summary>
        /// oberbau für berechnung aus der datenbank, wenn eine ozzuweisung pro spur schicht notwenig ist muss diese in den schichten gemacht werden
        /// </summary>
        [Browsable(false)]
        public List<garvotor_interface_oberbauten3D_sewerPavement> EinbauOberbau { get { return einbauOberbau; } set { einbauOberbau = value; } }
        #endregion

        #region aushub, verfüllungen etc..
        [Browsable(false)]
        public List<VolumenObjektSewer> AushubObjekte
        {
            get { return aushubObjekte; }
        }

        [Browsable(false)]
        public List<VolumenObjektSewer> VerfuellObjekte
        {
            get { return verfuellObjekte; }
        }

        [Browsable(false)]
        public List<VolumenObjektSewer> VerbauObjekte
        {
            get { return verbauObjekte; }
            set { verbauObjekte = value; }
        }
        #endregion 
        [Browsable(false)]
        public Guid OrtID
        {
            // Location id is stored inside cLink through its interface methods, not in a field of
            // this class.
            get { return cLink.IF_GetLocationID(); }
            set { cLink.IF_SetLocationID(value); }
        }

        [Browsable(false)]
        public List<garvotorOzLink> OzList
        {
            get { return ozList; }
        }
        #region Nummer
        [DisplayName("Nr")]
        [Browsable(false)]
        public string Nummer
        {
            get { return nummer; }
            set
            {
                nummer = value;
            }
        }
        #endregion

        #endregion

        #region public non interface accessors
        [Browsable(false)]
        public List<Datenart11> QuantityList
        {
            get { return _quantityList; }
            set { _quantityList = value; }
        }

        /// <summary>
        /// manager für die anpassung der userformula mit ihren properties
        /// </summary>
        [Browsable(false)]
        public callator.UserFormulaManager FormulaManager
        {
            get
            {
                // Created on first read with this object as owner, so callers never get null here
                // unless null was assigned through the setter.
                if(formulaManager == null)
                {
                    formulaManager = new FormulaManagerKM(this);
                }
                return formulaManager;
            }
            set { formulaManager = value; }
        }

        /// <summary>
        /// list of interface objects for userFormula in the sewerobject
        /// </summary>        
        [Browsable(false)]
        public List<GARVOTOR_UserFormula> UserFormulasDef
        {
            get
            {
                return userFormulasDef;
            }
        }

        /// <summary>
        /// list of numeric only quantities (no Canclculations, no texts)
        /// </summary>
        [Browsable(false)]
        public List<QuantityContainer> NumericQuantities
        {
            get
            {
                return numericQuantities;
            }
            set
            {
                numericQuantities = value;
            }
        }
        #endregion

        #region private accessors
        [Browsable(false)]
        public string _LocationString
        {
            // Builds "Name - formatted BrzOrtID" from the location found by cLink.GarvotorOrtID.
            // When the location's own BrzOrtID is "0" only the name is returned, and an unknown
            // location gives an empty string.
            get
            {
                string loc = "";
                Garvotor_Location lokal = Garvotor_Locations.Instance.GetLocationByID(cLink.GarvotorOrtID);

                if (lokal != null)
                {
                    loc = lokal.Name;
                    if (lokal.BrzOrtID != "0")
                    {
                        loc += " - " + cLink.FormattedBrzOrtID;
                    }
                }
                return loc;
            }
        }

        [Browsable(false)]
        public string _BrzOrtID
        {
            get { return cLink.FormattedBrzOrtID; }
            set
            {
                cLink.BrzOrtID = value;
            }
        }

        [Browsable(false)]
        public int iBrzID
        {
            get
            {
                // Stays 0 when the unformatted id is not an integer, so 0 also stands for an
                // unparsable value.
                int returnWert = 0;
                bool klappt = int.TryParse(cLink.UnformattedBrzOrtID, out returnWert);
                return returnWert;
            }
            set { cLink.BrzOrtID = value.ToString(); }
        }

        [Browsable(false)]
        public Guid _ObjectID
        {
            get { return objectID; }
            // Also writes the id into the object's reference id from GetID(), keeping both ids the
            // same.
            set { objectID = value;
                this.GetID().SetGUID(value);
            }
        }

        [Browsable(false)]
        public List<garvotor_interface_DA11_childCoupleLinkContainer> DA11Links
        {
            get { return da11Links; }
            set { da11Links = value; }
        }

        [Browsable(false)]
        public virtual string ObjectType
        {
            // Base value is the description of FilterObjectTypes.Alle; subtypes override it with
            // their own filter type.
            get { return EnumTools.GetDescriptionFromEnumVal(FilterObjectTypes.Alle); }
        }

        /// <summary>
        /// Extra trench length at the pit; read through PitProlongation and written only through
        /// SetPitProlongation.
        /// </summary>
        double pitProlongation = 0;

        [Browsable(false)]
        public double PitProlongation
        {
            get
            {
                return pitProlongation;
            }
        }

        [Browsable(false)]
        public void SetPitProlongation(double value)
        {
            pitProlongation = value;
        }

        /// <summary>
        /// to generate GUID
        /// </summary>
        [Browsable(false)]
        public void CreateGuid()
        {
            // An id is only created when none is set, so calling this again keeps the existing
            // GUID.
            if (objectID == Guid.Empty)
            {
                // set new id if no id is available
                GetID().CreateNewID();
                // The new GUID is read back from GetID() so objectID and the reference id match.
                objectID = GetID().GetGUID();
            }
            // add or update in the global list of guids
            telsaLor.GlobalGUIDReferenceTool._Instance.AddOriginalObject(this);
            
        }

       

        #endregion

        #region abstract and virtual public accessors
 
        [Browsable(false)]
        public virtual string Material { get; set; }

        [Browsable(false)]
        public virtual double DurchmesserMM
        { get; }

        [Browsable(false)]
        public virtual entwTypeList EntwaesserungsTyp
        { get; }

        [Browsable(false)]
        public virtual string Bezeichnung
        { get; set; }

        [Browsable(false)]
        public virtual GarvotorHausanschluss.haTypeList AnschlussTyp
        { get; }

        [Browsable(false)]
        public virtual double Schachttiefe
        { get; }

        [Browsable(false)]
        public virtual int Anzahl { get; }

        [Browsable(false)]
        public virtual double DiameterParentConnector
        { get; }

        [Browsable(false)]
        public virtual double WidthBiggestPipe
        { get; }

        [Browsable(false)]
        public virtual bool HasEndManhole
        { get;  }
        [Browsable(false)]
        public virtual bool IsTopSoilNew
        { get; set; }

        #region Kostenträger

        [Browsable(false)]
        public virtual Guid KostentraegerID
        {
            // Both accessors go through the virtual GetSignificantCostBearerID and
            // SetSignificantCostID, so an override of those also changes this property.
            get { return GetSignificantCostBearerID(); }
            set { SetSignificantCostID(value); }
        }

        /// <summary>
        /// mache keine ausnahme, dass der als charakteristisch definierte kt auch noch im katalog sein muss. dadurch darf er auch als hierarchie element darunter stehen
        /// oder eben im projekt.. egal
        /// </summary>
        /// <returns></returns>
        [Browsable(false)]
        public virtual string Kostentraeger
        {
            get
            {
                // Searches the cost bearer singleton for the id and returns its name, or an empty
                // string when no entry is found.
                sytaTec.Kostentraeger.Basis foundCTR = sytaTec.Kostentraeger._Instance.FindBasis(GetSignificantCostBearerID());
                if (foundCTR != null)
                {
                    return foundCTR.Name;
                }

                return String.Empty;
            }
        }

        #endregion
        #endregion

        #region public selecttion pins
        [Browsable(false)]
        public bool IsSelected { get => isSelected; set => isSelected = value; }

        [Browsable(false)]
        public bool IsSelectableObject { get => true; }
        #endregion

        #region linking

        /// <summary>
        /// Reports whether a link container has been created, without creating one as getContainer
        /// does.
        /// </summary>
        public bool hasLinkData()
        {
            if (linkContainer == null) { return false; }
            return true;
        }

        private void iniLinkContainer()
        {
            // Lazy creation, called by getContainer and addLinks before they touch the container.
            if (linkContainer == null) { linkContainer = new selneVo.PropertyContainer(); }
        }

       private selneVo.PropertyContainer linkContainer;
        public selneVo.PropertyContainer getContainer()
        {
            iniLinkContainer();
            return linkContainer;
        }
        /// <summary>
        /// Adds every property of the list to the container; duplicate handling is left to
        /// PropertyContainer.AddProperty.
        /// </summary>
        public void addLinks(selneVo.PropertyList propList)
        {
            iniLinkContainer();
            foreach (selneVo.PropertyBase prop in propList.ListOfProperties)
            {
                linkContainer.AddProperty(prop);
            }
        }
#endregion

        public virtual selneVo.PropertyList GetPropertyList()
        {
            // Base list is empty; subtypes supply their properties.
            return new selneVo.PropertyList();
        }

        #region User Formula

        public virtual selneVo.PropertyList CreatePropertyListWithValues()
        {
            // Without an override the list with values is the same as GetPropertyList.
            return GetPropertyList();
        }

         
        public virtual double GetOwnValue()
        {
            // Own value for formulas is the 2D length, which is 0 for any type other than house
            // connections and GarvotorHaltung.
            return this.length2D;
        }
#endregion

        #region Quantity (Document 11) 
#region new DA11 Accessors
        /// <summary>
        /// 
        /// </summary>
        /// <returns>List with DA11 for the printing a Measurement List to PDF, formulas grouped by oz</returns>
        public List<IPositionFormula> GetFullFormulaList(bool groupFormula = true)
        {
            // User formulas come first in the sequence, so with grouping a user formula keeps its
            // OZ and later computed positions with the same OZ are skipped.
            List<IPositionFormula> returnList = new List<IPositionFormula>();

            // GetSpecialPositionList is called with _isPDF, so the source depends on the last
            // CalculateUserFormulas call (default true).
            foreach (IPositionFormula formula in userFormulasDef.Concat(GetSpecialPositionList(_isPDF, groupFormula)))
            {
                if (groupFormula)
                {
                    // Grouping keeps only the first formula seen per OZ; without grouping every
                    // entry is returned.
                    if (returnList.Any(f => f.OZ == formula.OZ))
                        continue;
                }
                returnList.Add(formula);
            }

            return returnList;
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="isPDF">if YES Pdf list, According to the filter setting, the calculations with the same OZ are summarized.</param>
        /// <returns>list valid for the object</returns>
        public List<IPositionFormula> GetSpecialPositionList(bool isPDF, bool groupFormula = true)
        {
            List<IPositionFormula> returnList = new List<IPositionFormula>();

            // PDF mode reads the print container's sorted rows; otherwise the DA11 quantity list.
            // Both are handled through IPositionQuantity.
            foreach (IPositionQuantity quantity in isPDF ? PrintContainer.SortedListToPrint.Cast<IPositionQuantity>() : _quantityList.Cast<IPositionQuantity>())
            {
                // User formulas and help values are skipped here because user formulas are already
                // in GetFullFormulaList and help values are not listed.
                if (quantity.IsUserFormula)
                {
                    continue;
                }

                if (quantity.IsHelpValue) continue;

                // With grouping the quantities of one OZ add up into a single target formula;
                // without grouping each quantity gets its own target.
                IPositionFormula target = groupFormula ? returnList.Find(f => f.OZ == quantity.OZ) : null;

                if (target == null)
                {
                    // A new target starts from the quantity's formula text, name and OZ and is
                    // added to the list before its value is summed.
                    target = GARVOTOR_UserFormula.CreateFormula(this, quantity.FormulaText, true);
                    target.Name = quantity.ShortText;
                    target.OZ = quantity.OZ;
                    returnList.Add(target);
                }

                double res;
                // TryParse leaves res at 0 when the text is not a number. Example: first quantity
                // with text "l*b" and Result 2.5 gives "2.5"; a second one with the same OZ and
                // Result 1.5 parses 2.5 and writes "4".
                bool test = double.TryParse(target.FormulaText, out res);
                res += quantity.Result;
                target.FormulaText = res.ToString();
            }

            return returnList;
        }


        public List<Datenart11> GetFullMengenList()
        {
            // Returns a new empty list each call.
            return new List<Datenart11>();
        }
        #endregion

        /// <summary>
        /// test for user formula id
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public GARVOTOR_UserFormula findFormulaByID(int ID)
        {
            // First formula with the given ID, or null when none is attached.
            return userFormulasDef.FirstOrDefault(f => f.ID == ID);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mT">the filter type f.eg: Baugrubenverbau</param>
        /// <param name="filterOZ">the filter text f.e 5.3.1.A.0001 every position are showing that starts like the filtertext 5.3.1.A.0001 includes 5.3.1.A.00011</param>
        /// <returns></returns>
        public string getMassByType(QtoTypes mT, string filterOZ = "")
        {
            // Sends each quantity type to its total method. Aushub and AushubUser share one
            // method, and the four Oberbau types share another, both getting the type. Types not
            // listed give an empty string.
            switch (mT)
            {
                case QtoTypes.Auflager:
                    return GesamtAuflagerAsStr(filterOZ);
                case QtoTypes.Aushub:
                case QtoTypes.AushubUser:
                    return GesamtAushubAsStr(filterOZ, mT);
                case QtoTypes.Bodenabfuhr:
                    return GesamtBodenabfuhrAsStr(filterOZ);
                case QtoTypes.Bodenaustausch:
                    return GesamtBodenaustauschAsStr(filterOZ);
                case QtoTypes.BodenaustauschEinbau:
                    return GesamtBodenaustauschEinbauAsStr(filterOZ);
                case QtoTypes.Leitungszone:
                    return GesamtLeitungszoneAsStr(filterOZ);
                case QtoTypes.Oberbau_Asph_alt:
                case QtoTypes.Oberbau_Asph_neu:
                case QtoTypes.Oberbau_FSS_alt:
                case QtoTypes.Oberbau_FSS_neu:
                    return GesamtOberbauAsStr(filterOZ, mT);
                case QtoTypes.Planum:
                    return GesamtPlanumAsStr(filterOZ);
                case QtoTypes.Rohr:
                    return GesamtRohrAsStr(filterOZ);
                case QtoTypes.Ummantelung:
                    return GesamtUmmantelungAsStr(filterOZ);
                case QtoTypes.Verbau:
                    return GesamtVerbauAsStr(filterOZ);
                case QtoTypes.Verfuellung:
                    return GesamtVerfuellungAsStr(filterOZ);
                case QtoTypes.VerfuellungErsatz:
                    return GesamtVerfuellungErsatzAsStr(filterOZ);
                case QtoTypes.Wasserhaltung:
                    return GesamtWasserhaltungAsStr(filterOZ);
                default:
                    return "";
            }
        }
        /// <summary>
        /// All Gesamt*AsStr methods return an empty string here, so getMassByType gives empty text
        /// unless a subtype overrides them.
        /// </summary>
        public virtual string GesamtAushubAsStr(string filterOZ, QtoTypes mType)
        {
            return "";
        }



        public virtual string GesamtVerbauAsStr(string filterO)
        {
            return "";
        }

        public virtual string GesamtVerfuellungAsStr(string filterOZ)
        {
            return "";
        }

        public virtual string GesamtAuflagerAsStr(string filterOZ)
        {
            return "";
        }

        public virtual string GesamtUmmantelungAsStr(string filterOZ)
        {
            return "";
        }


        public virtual string GesamtBodenabfuhrAsStr(string filterOZ)
        {
            return "";
        }

        public virtual string GesamtBodenaustauschAsStr(string filterOZ)
        {
            return "";
        }

        public virtual string GesamtBodenaustauschEinbauAsStr(string filterOZ)
        {
            return "";
        }

        public virtual string GesamtLeitungszoneAsStr(string filterOZ)
        {
            return "";
        }

        public virtual string GesamtOberbauAsStr(string filterOZ, QtoTypes mType)
        {
            return "";
        }

        public virtual string GesamtPlanumAsStr(string filterOZ)
        {
            return "";
        }

        public virtual string GesamtRohrAsStr(string filterOZ)
        {
            return "";
        }

        public virtual string GesamtVerfuellungErsatzAsStr(string filterOZ)
        {
            return "";
        }

        public virtual string GesamtWasserhaltungAsStr(string filterOZ)
        {
            return "";
        }
        #endregion

        #region xml
        /// <summary>
        /// Text values for XML export; empty in the base class.
        /// </summary>
        public virtual string GetHaltungslaengeAsStr()
        {
            return "";
        }

        public virtual string getGrabenbreiteAsStr()
        {
            return "";
        }

        public virtual string GetRohrlaenge2DAsStr()
        {
            return "";
        }

        public virtual string GetRohrlaenge3DAsStr()
        {
            return "";
        }
        #endregion

        /// <summary>
        /// Base offset to the manhole centre is 0.
        /// </summary>
        public virtual double GetOffetToManholeCenter(GarvotorSchacht manhole)
        {
            return 0;
        }

        /// <summary>
        /// The isPrivate flag has no effect here; the base always returns cLink.KtID.
        /// </summary>
        public virtual Guid GetSignificantCostBearerID(bool isPrivate = false)
        {
            return cLink.KtID;
        }

        /// <summary>
        /// Writes cLink.KtID whatever isPrivate is; subtypes may handle isPrivate.
        /// </summary>
        public virtual void SetSignificantCostID(Guid IdToSet, bool isPrivate = false)
        {
            cLink.KtID = IdToSet;
        }

        /// <summary>
        /// Moving does nothing in the base class.
        /// </summary>
        public virtual void MoveByOffset(double offsetEast, double offsetNorth)
        {
        }

        #region da11 export functions"

        public bool TestIsFinalized()
        {
            // Existing objects count as finalized before the date is checked.
            if (isExisting) { return true; }
            // A real finalization date left at DateTime.MinValue means not finalized.
            if (this.TotalFinalizationReal > DateTime.MinValue)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// farbe für das dxf export
        /// </summary>
        /// <param name="sewerObjectType"></param>
        /// <returns></returns>
        public System.Drawing.Color GetColorByType(entwTypeList sewerObjectType)
        {
            // Existing objects are drawn light gray whatever their type.
            if (this.isExisting == true) { return System.Drawing.Color.LightGray; }

            // Mischwasser magenta, Regenwasser and Kombi blue, Schmutzwasser red, all other types
            // light gray.
            switch (sewerObjectType)
            {
                case entwTypeList.Mischwasser:
                    return System.Drawing.Color.Magenta;
                case entwTypeList.Regenwasser:
                    return System.Drawing.Color.Blue;
                case entwTypeList.Schmutzwasser:
                    return System.Drawing.Color.Red;
                case entwTypeList.Kombi:
                    return System.Drawing.Color.Blue;
                default:
                    return System.Drawing.Color.LightGray;

            }
        }


        public void TestPartialCalculationPDF(QuantityContainer currentQT)
        {
            // Only GarvotorHaltung objects can be partly finalized; other types leave the quantity
            // as it is.
            GarvotorHaltung haltung = this as GarvotorHaltung;
            if (haltung != null)
            {
                // Only formula quantities with a nonzero factor are marked, since the factor is
                // written into the formula text.
                if (currentQT.QtoType == QtoTypes.Formel && currentQT.D11valueRow.factor != 0)
                {
                    GARVOTOR_FinalizationReal partFin;
                    if (haltung.IsPartialCalculation(out partFin))
                    {
                        currentQT.MengePosText = "TF: " + currentQT.MengePosText;
                        // The formula text is prefixed and gets the factor with three decimals
                        // after the note about partial finalization.
                        currentQT.SetFormulas("TF: " + currentQT.MengePosText, "Formel = "+ currentQT.MengeFormula.Replace("Formel = ", "") + " (gerechnet mit Teilfertigstellung) " +  garvotorFormat.format(currentQT.D11valueRow.factor, 3));
                    }
                }
            }
        }
     
        public IEnumerable<RebResult> GetQuantities()
        {
            // Lazy iterator: one RebResult per sorted print row, built only while the caller
            // enumerates, with the OZ converted by Leistungsverzeichnis.GetCPI_OZ.
            foreach (var d11Check in PrintContainer.SortedListToPrint)
            {
                yield return new RebResult("Korrektur_Mengen", d11Check.FormulaText,
                                      d11Check.Result, d11Check.Unit,
                                      sytaTec.Leistungsverzeichnis.GetCPI_OZ(d11Check.OZ),
                                      d11Check.ShortText);
            }
        }

        /// <summary>
        /// method is used to get the properties from an object and build a list
        /// </summary>
        /// <returns></returns>
        public virtual List<PropertyBase> GetGarvotorPropertyList()
        {
            // Base returns null, not an empty list, so callers need to handle null when a subtype
            // does not override.
            return null;
        }

        public void AddObjectDataToDa11(QuantityContainer quantity)
        {
            // Both the comment row and the value row get the object name, the module type km and
            // the object id. The comment text then starts with the object name.
            quantity.D11CommentRow.objectName = this.ToString();
            quantity.D11valueRow.objectName = this.ToString();
            quantity.D11CommentRow.commentText = quantity.D11CommentRow.objectName + "; " + quantity.D11CommentRow.commentText;
            // Dots are removed from the value text before the DA11 line is built.
            quantity.D11valueRow.strValue = quantity.D11valueRow.strValue.Replace(".", "");
            quantity.D11CommentRow.modulTyp = da11Typ.km;
            quantity.D11valueRow.modulTyp = da11Typ.km;
            quantity.D11CommentRow.moID = this._ObjectID;
            quantity.D11valueRow.moID = this._ObjectID;

            quantity.D11valueRow.strValue = quantity.D11valueRow.strValue.Replace("99.999.999", "99.999.999,");

            quantity.D11CommentRow.modulTyp = da11Typ.km;
            quantity.D11valueRow.modulTyp = da11Typ.km;

            // The rows are only moved to another location when the object has a location name.
            string localName = GetLocationName();
            if (!string.IsNullOrWhiteSpace(localName))
            {
                // A lookup is needed when either row has no location or its location's name
                // differs from the object's location name.
                if (quantity.D11CommentRow.locationID == Guid.Empty ||
                  Garvotor_Locations.Instance.GetLocationByID(quantity.D11CommentRow.locationID)?.Name != localName ||
                  (quantity.D11valueRow.locationID == Guid.Empty ||
                  Garvotor_Locations.Instance.GetLocationByID(quantity.D11valueRow.locationID)?.Name != localName)
                  )
                {
                    // The location is found by name and only a non-empty id is written, so an
                    // unknown name leaves the rows as they were.
                    Garvotor_Location foundLocal = Garvotor_Locations.Instance.GetLocationByName(localName);
                    if (foundLocal != null)
                    {
                        if (foundLocal.ID != Guid.Empty)
                        {
                            if (foundLocal.ID != quantity.D11CommentRow.locationID) { quantity.D11CommentRow.locationID = foundLocal.ID; }
                            if (foundLocal.ID != quantity.D11valueRow.locationID) { quantity.D11valueRow.locationID = foundLocal.ID; }
                        }
                    }
                }
            }
            // Both rows are turned into DA11 lines with the location name; the results are not
            // checked here.
            bool test1 = quantity.D11CommentRow.createDA11LineKM(false, localName);
            bool test2 = quantity.D11valueRow.createDA11LineKM(false, localName);

           
        }

        /// <summary>
        /// teste mengenermittlung auf teilfertigstellt, oder storno
        /// </summary>
        /// <param name="quantity"></param>
        public void TestPartialD11(QuantityContainer quantity)
        {
            // Partial and cancellation handling applies only to GarvotorHaltung objects.
            GarvotorHaltung haltung = this as GarvotorHaltung;
            if (haltung != null)
            {
                GARVOTOR_FinalizationReal partFin;

                // On the last calculation the cancellation rows for this quantity type are written
                // as DA11 lines instead of changing the quantity.
                if (haltung.IsLastCalculation())
                {
                    foreach (Datenart11 da11 in haltung.GetQtCancellation(quantity.QtoType))
                    {
                        bool tester = da11.createDA11LineKM(false, GetLocationName());
                    }
                }
                else
                {
                    if (haltung.IsPartialCalculation(out partFin))
                    {
                        // Otherwise, with a partial finalization, the comment starts with the
                        // finalization text.
                        quantity.D11CommentRow.commentText = partFin.ToString() + "; " + quantity.D11CommentRow.commentText;

                        //Azids werden in pdf nicht geschrieben. Wird als extra kapitel exportiert
                        if (exportD11._Instance.IsCreateAZ && quantity.D11valueRow.flag != Datenart11.Kennzeichen.H)
                        {
                            string osOZ = "";
                            exportD11._Instance.testOZ(quantity.D11valueRow.position.OZ, quantity.D11CommentRow.commentText, out osOZ);
                            haltung.AddQuantityBuffer(osOZ, quantity.QtoType.ToString(), partFin.ToString() + ";" + quantity.QtoType.ToString() + ";" + ToString(), quantity.D11valueRow.strValue, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// for teilfertigstellung, there are open quantitys that are not calculatet in past time
        /// </summary>
        public virtual bool IsReadyButNotCalculated()
        {
            // True only for a finalized object with no archive id; not finalized or already
            // archived gives false.
            if (!TestIsFinalized()) { return false; }

            if (cLink.Azid == string.Empty) { return true; }

            return false;
        }

        /// <summary>
        /// The station argument has no effect here; the base returns the unformatted BrzOrtID for
        /// every station.
        /// </summary>
        public virtual string getBrzOrtIDbrzFormat(double station = 0.0)
        {
            return this.cLink.UnformattedBrzOrtID;
        }

        #endregion

        #region properties
        [Browsable(false)]
        public double length2D
        {
            get
            {
                // Length comes from the subtype's own field (HaLaenge2D or Haltungslaenge); any
                // other type has length 0, which addPavement then uses as the end station.
                if (this is GarvotorHausanschluss)
                {
                    return ((GarvotorHausanschluss)this).HaLaenge2D;
                }
                else if (this is GarvotorHaltung)
                {
                    return ((GarvotorHaltung)this).Haltungslaenge;
                }
                return 0;
            }
        }

        [Browsable(false)]
        public virtual double pitEndCalc
        {
            get
            {
                // Base pit end value is 0.
                return 0;
            }
        }
        #endregion

        public string TypShortCut(entwTypeList eType)
        {
            // Short code per drainage type; Kombi and other types give an empty string.
            switch (eType)
            {
                case entwTypeList.Mischwasser:
                    return "MW";
                case entwTypeList.Regenwasser:
                    return "RW";
                case entwTypeList.Schmutzwasser:
                    return "SW";
                default:
                    return "";
            }
        }

        private string grabenverlaengerungEndeFormel = "";
        /// <summary>
        /// für reine schachtverlängerungsberechnung im inspektionsplan
        /// im M-Gitter als formel wird so später beides druntergelegt
        /// </summary>
        [Browsable(false)]
        public string GrabenverlaengerungEndeFormel
        {
            get { return grabenverlaengerungEndeFormel; }
            set { grabenverlaengerungEndeFormel = value; }
        }

        public solsaBex.garvotor_interface_DA11_lvPosition getLayerLVPos(solsaBex.garvotor_interface_oberbauten3D_schicht schicht, solsaBex.garvotor_interface_oberbauten3D_sewerPavement pavmRange)
        {
            // The position created here is replaced by the result of the list search below.
            solsaBex.garvotor_interface_DA11_lvPosition lvPos = solsaBex.InterfaceModuleDA11._Instance.IF_CreateLvPosition();
            List<garvotor_interface_DA11_lvPosition> verlPosList = new List<garvotor_interface_DA11_lvPosition>();
            List<garvotor_interface_DA11_lvPosition> parentPosList = new List<garvotor_interface_DA11_lvPosition>();
            List<garvotor_interface_DA11_lvPosition> multiList = new List<garvotor_interface_DA11_lvPosition>();
            List<garvotor_interface_DA11_lvPosition> nonSpecList = new List<garvotor_interface_DA11_lvPosition>();
            // The layer fills four lists; false means it has no OZ assignment, which is logged as
            // an error and gives null.
            bool testResult = schicht.IF_GetPositionLists(out verlPosList, out parentPosList, out multiList, out nonSpecList);
            if (testResult == false)
            {
                solvino.GARVOTOR_errorList._Instance.addError("Schicht : " + schicht.IF_GetName() + " im Bereich : " + pavmRange.IF_GetBezeichnung() + " hat keine OZ-Zuweisung eingetragen");
                return null;
            }
            // Prefers the first entry of verlPosList, then the first of parentPosList; with both
            // empty the result is null and no error is logged.
            lvPos = verlPosList.Count > 0 ? verlPosList[0] : null;
            if (lvPos == null)
            {
                if (parentPosList.Count > 0)
                {
                    lvPos = parentPosList[0];
                }
            }

            // Several OZ assignments only add an info message; the chosen position stays.
            if (multiList.Count > 0)
            {
                solvino.GARVOTOR_errorList._Instance.addInfo("Schicht : " + schicht.IF_GetName() + " im Bereich : " + pavmRange.IF_GetBezeichnung() + " hat " + multiList.Count + " verschiedene OZ-Zuweisungen");
            }

            return lvPos;
        }

        public bool addPavement(garvotor_interface_oberbauten3D_sewerPavement actSurface, bool isOldPavement, bool isOverWrite, weldelinObjekt parentKO = null)
        {
            // Shortcut without a shared confirmation flag, so each call can ask on its own.
            bool confirmedOverWrite = false;
            return addPavement(actSurface, isOldPavement, isOverWrite, ref confirmedOverWrite, parentKO);
        }
        /// <summary>
        /// methode wird vom export aufgerufen, pavementList hat doppelten eintrag wenn teilfertigg. eine alt, eine neu, neu darf nicht auf alt zugreifen, wg potentieller änderung der stationierung (links start rechts)
        /// </summary>
        /// <param name="actSurface">schicht/oberbau</param>
        /// <param name="isOldPavement">alt oder neu?</param>
        /// <param name="isOverWrite">zuließ überschreiben wenn conf oder cmp fertigstellung</param>
        public bool addPavement(garvotor_interface_oberbauten3D_sewerPavement actSurface, bool isOldPavement, bool isOverWrite,ref bool confirmedOverWrite, weldelinObjekt parentKO = null, bool severalOverWrites = false)
        {
            // The pavement range is fitted to this object's stations 0 to length2D on a copy, so
            // the source pavement is not changed.
            double startObj = 0;
            double endObj = length2D;

            var testCopy = actSurface.IF_CreateCopy();


            // With a parent object, ends that match the parent's start (0) or end (its length)
            // within 0.01 are moved to this object's start or end. Example: parent length 40, own
            // length 25, range 0 to 40 becomes 0 to 25.
            if (parentKO != null)
            {
                double startParent = 0;
                double endParent = parentKO.length2D;

                if(Math.Abs(testCopy.GetStartStationValue() - startParent) < 0.01)
                {
                    testCopy.SetStartStationValue(startObj);
                }

                if(Math.Abs(testCopy.GetEndStationValue() - endParent) < 0.01)
                {
                    testCopy.SetEndStationValue(endObj);
                }

                
            }
            else
            {
                // Without a parent the range always ends at the object's own length.
                testCopy.SetEndStationValue(endObj);
            }

            // Clamp both ends into 0 to length2D, so a range past the object shrinks to its edge.
            if(testCopy.GetStartStationValue() < startObj)
            {
                testCopy.SetStartStationValue(startObj);
            }
            else if(testCopy.GetStartStationValue() > endObj)
            {
                testCopy.SetStartStationValue(endObj);
            }

            if(testCopy.GetEndStationValue() < startObj)
            {
                testCopy.SetEndStationValue(startObj);
            }
            else if(testCopy.GetEndStationValue() > endObj)
            {
                testCopy.SetEndStationValue(endObj);
            }

            // A range of 0.01 or less after clamping is not added and the method returns false.
            if (Math.Abs(testCopy.GetEndStationValue() - testCopy.GetStartStationValue()) > 0.01)
            {
                // Old pavement goes to AushubOberbau and new pavement to EinbauOberbau.
                if (isOldPavement)
                {
                    if (isOverWrite)
                    {
                        // With several overwrites the user answers once and that answer is kept in
                        // confirmedOverWrite for the following objects.
                        if (severalOverWrites)
                        {
                            testPavementAndClearAtSeveralObjects(AushubOberbau, ref confirmedOverWrite);
                        }
                        else
                        {
                            testPavementAndClear(AushubOberbau, false);
                        }

                    }
                    // The copy is added only to an empty list, so when the user declines the
                    // overwrite the existing entries stay and the result is false.
                    if (AushubOberbau.Count == 0)
                    {
                        AushubOberbau.Add(testCopy);
                        return true;
                    }
                }
                else
                {
                    if (isOverWrite)
                    {
                        if (severalOverWrites)
                        {
                            testPavementAndClearAtSeveralObjects(EinbauOberbau, ref confirmedOverWrite);
                        }
                        else
                        {
                            bool test = testPavementAndClear(EinbauOberbau, false);
                        }
                        
                    }

                    if (EinbauOberbau.Count == 0)
                    {
                        EinbauOberbau.Add(testCopy);
                        return true;
                    }
                }
            }
            return false;
        }


        private void testPavementAndClearAtSeveralObjects(List<solsaBex.garvotor_interface_oberbauten3D_sewerPavement> locList, ref bool confirmedOverWrite)
        {
            // First call for a batch asks the user; a Yes clears the list and sets the shared
            // flag, and the later calls then clear without asking.
            if (!confirmedOverWrite)
            {
               // An empty list shows no question and returns false, so the flag stays unset and
               // the next object asks again.
               if( testPavementAndClear(locList, true))
                {
                    confirmedOverWrite = true;
                }
                return;
            }
            locList.Clear();
        }


        private bool testPavementAndClear(List<garvotor_interface_oberbauten3D_sewerPavement> locList, bool severalOverWrites = false)
        {
            // Nothing is asked for an empty list, which then gives false.
            if (locList.Count > 0)
            {
                string messageString = "Zuweisung der ";

                // Single mode names the object and the first range; batch mode uses a general
                // message.
                if (!severalOverWrites)
                {
                    if (this is GarvotorHaltung)
                    {
                        messageString = messageString + "Haltung ";
                    }

                    messageString = messageString + this.ToString() + " hat aushubOberbau Range " + locList[0].ToString();
                    if (locList.Count > 1)
                    {
                        messageString += " und ";
                    }
                    messageString += " gesetzt. Überschrieben?";
                }
                else
                {
                    messageString = "Mehrfache";
                    if (this is GarvotorHaltung)
                    {
                        messageString = messageString + " Haltungs";
                    }
                    messageString = "Mehrfache "+messageString+" Zuweisung des Oberbau's";
                }



                // Only Yes clears the list and returns true; any other answer leaves it as it is.
                if (garvotorMessageBox.ShowMessage(messageString) == DialogResult.Yes)
                {
                    locList.Clear();
                    return true;
                }

            }
            return false;
        }

        public virtual bool CreatePitExtension(bool isEnd)
        {
            // Base reports success without creating anything.
            return true;
        }
        /// <summary>
        /// konstante höhe als symbolisches 3d objekt
        /// </summary>
        /// <param name="middleAxis"></param>
        /// <param name="massText"></param>
        /// <param name="elevation"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public zalroRia.VolumeObject3D createSymbolicObject(GeoObjectPolyline3D middleAxis, string massText, double elevation, double start, double end)
        {
            // Delegates with the same elevation at both ends, so the symbolic body has a constant
            // height.
            return createSymbolicObject(middleAxis, massText, elevation, elevation, start, end);

        }


        /// <summary>
        /// höhe als parameter berechnet.. nicht konstant
        /// </summary>
        /// <param name="middleAxis"></param>
        /// <param name="massText"></param>
        /// <param name="elevation1"></param>
        /// <param name="elevation2"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public zalroRia.VolumeObject3D createSymbolicObject(GeoObjectPolyline3D middleAxis, string massText, double elevation1, double elevation2, double start, double end)
        {
            VolumeWiederlagerTool tool = null;
            GeoObjectPolyline freePolyLine = null;


            // The tool follows the middle axis; the volume is named after the mass text and Nummer
            // and colored brown.
            tool = new VolumeWiederlagerTool();
            tool.CreateAxisDataByPolyline3D(middleAxis);
            string volName = massText + ": " + Nummer.ToString() + " (Symbolische kontsante Tiefe)";
            tool.StartObjectCreation(volName, Color.Brown, null);

            // Station helpers with width 0 only supply a free area polyline; the width used is set
            // by wPair below.
            quantityObjAtStation quantitySt = new quantityObjAtStation(start, 0, TrenchStationMeanings.OtherChange);
            quantityObjAtStation quantityEnd = new quantityObjAtStation(end, 0, TrenchStationMeanings.OtherChange);

            // Each cross section is 0.1 wide and reaches 0.1 below the given elevation, so the
            // body is a thin bar between start and end.
            WidthPair wPair = new WidthPair(0.1);
            freePolyLine = quantitySt.getFreeAreaAsPoly(elevation1, elevation1 - 0.1, wPair);
            // A failed cross section is logged with the mass text, number and station; creation
            // goes on and the object is still returned.
            if (tool.CreateCrossSectionAtStationValue(tool.CreateCrossSectionCreationByPolyline(freePolyLine, new GeoPoint(0, 0), start.ToString(), 1), start, VolumeWiederlagerTool.crossSectionType.profileChange, 2, 2) == false)
            {
                GARVOTOR_errorList._Instance.addError(" Fehler bei der Erstellung der " + massText + Nummer + " bei der Stationierung " + garvotorFormat.format(quantitySt.station, 2) + " konnte nicht erstellt werden.");
            }



            // Second cross section at the end station uses elevation2, so the bar can slope
            // between the two elevations.
            freePolyLine = quantitySt.getFreeAreaAsPoly(elevation2, elevation2 - 0.1, wPair);
            if (tool.CreateCrossSectionAtStationValue(tool.CreateCrossSectionCreationByPolyline(freePolyLine, new GeoPoint(0, 0), end.ToString(), 1), end, VolumeWiederlagerTool.crossSectionType.profileChange, 2, 2) == false)
            {
                GARVOTOR_errorList._Instance.addError(" Fehler bei der Erstellung der " + massText + Nummer + " bei der Stationierung " + garvotorFormat.format(quantityEnd.station, 2) + " konnte nicht erstellt werden.");
            }


            // Triangulation builds the volume from both cross sections; the result is not checked
            // before the object is returned.
            bool test = tool.CreateTriangulation();
            return tool.CurrentVolumeObject;
        }

        public WidthPair GetPitWidthOeNorm(double totalDepth, int outerDiamMM, bool isPitSlope, bool isHalfCover, double station)
        {

            double addOnWidth = 0;

            // Base width is chosen from outer diameter bands; up to 350 mm it also depends on the
            // depth, above 1300 mm it is diameter in metres plus 1. Example: 1500 mm gives 2.5.
            if (outerDiamMM <= 75)
            {
                if (totalDepth <= 1.75)
                {
                    addOnWidth = 0.6;
                }
                else if (totalDepth > 1.75 && totalDepth <= 4)
                {
                    addOnWidth = 0.9;
                }
                else
                {
                    addOnWidth = 1;
                }
            }
            else if (outerDiamMM > 75 && outerDiamMM <= 350)
            {
                if (totalDepth <= 1.75)
                {
                    addOnWidth = 0.8;
                }
                else if (totalDepth > 1.75 && totalDepth <= 4)
                {
                    addOnWidth = 0.9;
                }
                else
                {
                    addOnWidth = 1;
                }
            }
            else if (outerDiamMM > 350 && outerDiamMM <= 400)
            {
                addOnWidth = 1.1;
            }
            else if (outerDiamMM > 400 && outerDiamMM <= 500)
            {
                addOnWidth = 1.2;
            }
            else if (outerDiamMM > 500 && outerDiamMM <= 600)
            {
                addOnWidth = 1.3;
            }
            else if (outerDiamMM > 600 && outerDiamMM <= 700)
            {
                addOnWidth = 1.4;
            }
            else if (outerDiamMM > 700 && outerDiamMM <= 800)
            {
                addOnWidth = 1.65;
            }
            else if (outerDiamMM > 800 && outerDiamMM <= 900)
            {
                addOnWidth = 1.75;
            }
            else if (outerDiamMM > 900 && outerDiamMM <= 1000)
            {
                addOnWidth = 1.85;
            }
            else if (outerDiamMM > 1000 && outerDiamMM <= 1100)
            {
                addOnWidth = 1.95;
            }
            else if (outerDiamMM > 1100 && outerDiamMM <= 1200)
            {
                addOnWidth = 2.05;
            }
            else if (outerDiamMM > 1200 && outerDiamMM <= 1300)
            {
                addOnWidth = 2.15;
            }
            else
            {
                addOnWidth = outerDiamMM / 1000d + 1;
            }

            double minValue = 0;
            double returnWert = 0;

            // Minimum width is 0.7 for depths over 1.75 up to 4 and 0.9 for any other depth; the
            // larger of base and minimum is used.
            if (totalDepth > 1.75 && totalDepth <= 4)
            {
                minValue = 0.7;
            }
            else
            {
                minValue = 0.9;
            }

            if (addOnWidth > minValue)
            {
                returnWert = addOnWidth;
            }
            else
            {
                returnWert = minValue;
            }


            // Shoring is added only below the global shoring depth (plus 0.002) and only for
            // trenches without a slope. Example: 300 mm at depth 2 gives 0.9; with shoring 0.1 on
            // both sides the width is 1.1.
            if (totalDepth > WeldeLin.Get().verbauAbTiefe + 0.002 && !isPitSlope)
            {
                double verbauStaerke = WeldeLin.Get().optVerbaustaerke;

                // For GarvotorHaltung a positive thickness from getShoringThicknessAtStation
                // replaces the global value; the base method returns -1, so the global value
                // stays.
                if (this is GarvotorHaltung)
                {
                    double verbaustaerkeAtStat = getShoringThicknessAtStation(station);
                    if (verbaustaerkeAtStat > 0)
                    {
                        verbauStaerke = verbaustaerkeAtStat;
                    }
                }

                // Half cover adds the shoring thickness once, otherwise once per side.
                if (isHalfCover)
                {
                    returnWert += verbauStaerke;
                }
                else
                {
                    returnWert += (2 * verbauStaerke);
                }
            }

            return new WidthPair(returnWert);
        }

    



        /// <summary>
        /// methode um für jede leitung die breite der grube zu berechnen
        /// </summary>
        /// <param name="gesamtTiefe"></param>
        /// <param name="aussenDurchmesserRohr">Wichtig: bei den einzelnen DIN Normen wird nach aussendurchmesser sortiert</param>
        /// <param name="durchmesser"></param>
        /// <param name="neigung"></param>
        /// <param name="isPitSlope"></param>
        /// <param name="isHalfCover"></param>
        /// <returns></returns>
        public WidthPair GetPitWidthEuroNorm(double gesamtTiefe, double aussenDurchmesserRohr, double durchmesser, double neigung, bool isPitSlope, bool isHalfCover, double station)
        {
            #region innenDurchmesserbasierend
            double addOnWidth = 0;

            // A sloped trench with a slope angle of 60 or less gets outer diameter plus 0.4
            // whatever the diameter; otherwise the extra width grows with the diameter bands.
            if (isPitSlope && neigung <= 60)
            {
                addOnWidth = aussenDurchmesserRohr + 0.4;
            }
            else
            {
                if (durchmesser <= 225)
                {
                    addOnWidth = aussenDurchmesserRohr + 0.4;
                }
                else if (durchmesser > 225 && durchmesser <= 350)
                {
                    addOnWidth = aussenDurchmesserRohr + 0.5;
                }
                else if (durchmesser > 350 && durchmesser <= 700)
                {
                    addOnWidth = aussenDurchmesserRohr + 0.7;
                }
                else if (durchmesser > 700 && durchmesser <= 1200)
                {
                    addOnWidth = aussenDurchmesserRohr + 0.85;
                }
                else
                {
                    addOnWidth = aussenDurchmesserRohr + 1;
                }
            }
            #endregion

            double minValue = 0;
            double returnWert = 0;

            #region Baugrubenbreite-tiefenbasierend
            // Depth bands for the minimum width: up to 1 none, up to 1.75 0.8, up to 4 0.9, deeper
            // 1. Example: outer diameter 0.35, diameter 300, depth 3 gives 0.85 against a minimum
            // of 0.9, so 0.9.
            if (gesamtTiefe <= 1)
            {
                minValue = 0;
            }
            else if (gesamtTiefe > 1 && gesamtTiefe <= 1.75)
            {
                minValue = 0.8;
            }
            else if (gesamtTiefe > 1.75 && gesamtTiefe <= 4)
            {
                minValue = 0.9;
            }
            else if (gesamtTiefe > 4)
            {
                minValue = 1;
            }
            #endregion

            if (addOnWidth > minValue)
            {
                returnWert = addOnWidth;
            }
            else
            {
                returnWert = minValue;
            }

            // Same shoring step as in GetPitWidthOeNorm: only deeper than the global shoring depth
            // and without slope, with the station value for GarvotorHaltung when it is positive.
            if (gesamtTiefe > WeldeLin.Get().verbauAbTiefe + 0.002 && !isPitSlope)
            {
                double verbauStaerke = WeldeLin.Get().optVerbaustaerke;
                if (this is GarvotorHaltung)
                {
                    double verbaustaerkeAtStat = getShoringThicknessAtStation(station);
                    if (verbaustaerkeAtStat > 0)
                    {
                        verbauStaerke = verbaustaerkeAtStat;
                    }
                }

                if (isHalfCover)
                {
                    returnWert += verbauStaerke;
                }
                else
                {
                    returnWert += (2 * verbauStaerke);
                }
            }
            return new WidthPair(returnWert);
        }

        /// <summary>
        /// to get the shoringthickness based on certain rules, here the default value is returned when not overwritten
        /// </summary>
        /// <param name="station"></param>
        /// <returns></returns>
        public virtual double getShoringThicknessAtStation(double station)
        {
            // -1 means no thickness at this station, and callers then use the global thickness.
            return -1;
        }

        /// <summary>
        /// for double trench with several slopes
        /// </summary>
        /// <returns></returns>
        public virtual double getPipeLength2D()
        {
            // Base length is 0, which makes GetAnyPavementThickness look at station 0.
            return 0;
        }

        /// <summary>
        /// liefert das erste objekt der liste
        /// </summary>
        /// <param name="isOld"></param>
        /// <returns></returns>
        public solsaBex.garvotor_interface_oberbauten3D_sewerPavement getFirstPavement(bool isOld)
        {
            List<garvotor_interface_oberbauten3D_sewerPavement> locList;

            // Old means the cut list, new means the rebuild list; null when that list is empty.
            if (isOld) { locList = AushubOberbau; }
            else { locList = EinbauOberbau; }

            if (locList.Count == 0) { return null; }

            return locList[0];
        }

        /// <summary>
        /// from station search for pavement
        /// </summary>
        /// <param name="locStation"></param>
        /// <param name="isStartStat"></param>
        /// <param name="isCut"></param>
        /// <returns></returns>
        public garvotor_interface_oberbauten3D_sewerPavement GetPavementAtStation(double locStation, bool isStartStat, bool isCut)
        {
            List<garvotor_interface_oberbauten3D_sewerPavement> locList;

            // isCut selects the cut list, otherwise the rebuild list. Empty lists give null.
            if (isCut) { locList = AushubOberbau; }
            else { locList = EinbauOberbau; }

            if (locList.Count == 0) { return null; }

            // Fast paths: the list start for a start station and the list end for an end station,
            // each within 0.001.
            if (isStartStat)
            {
                if (Math.Abs(locList[0].GetStartStationValue() - locStation) < 0.001)
                {
                    return locList[0];
                }
            }

            if (isStartStat == false)
            {
                if (Math.Abs(locList.Last().GetEndStationValue() - locStation) < 0.001)
                {
                    return locList.Last();
                }
            }


            // The list is expected in station order. At a shared boundary a start station returns
            // the following piece and an end station the preceding one. Example: pieces 0-10 and
            // 10-20, station 10 gives 10-20 as start and 0-10 as end.
            for (int i = 0; i < locList.Count; i++)
            {
                if (locStation + 0.0005 > locList[i].GetStartStationValue())
                {
                    if (locStation - 0.0005 <= locList[i].GetEndStationValue())
                    {
                        if (Math.Abs(locStation - locList[i].GetStartStationValue()) < 0.001 && isStartStat == false)
                        {
                            // An end station that falls on the first piece's start has no piece
                            // before it, so null.
                            if (i > 0)
                            {
                                return locList[i - 1];
                            }
                            else
                            {
                                return null;
                            }
                        }

                        if (Math.Abs(locStation - locList[i].GetEndStationValue()) < 0.001 && isStartStat == true)
                        {
                            // A start station on the last piece's end has no following piece, so
                            // null.
                            if (i < locList.Count - 1)
                            {
                                return locList[i + 1];
                            }
                            else
                            {
                                return null;
                            }
                        }
                        return locList[i];
                    }
                }
            }
            return null;
        }

       

        /// <summary>
        /// for rough check, maybe the shoring Thickness is not defined on global (shortcut-pit shoreing is not set)
        /// </summary>
        /// <param name="isOld"></param>
        /// <returns></returns>
        public double GetAnyPavementThickness(bool isOld)
        {
            // Looks at the middle of the pipe length with start logic; a thickness under 0.001
            // falls back to the first piece's total thickness.
            double tester = GetPavementThicknesAtStation(getPipeLength2D() / 2, true, isOld);

            if (tester<0.001)
            {

                var testObj = getFirstPavement(isOld);

                if (testObj != null)
                {
                    tester = testObj.IF_GetDickeGesamt();
                }
            }

            return tester;
        }

        /// <summary>
        /// rough check
        /// </summary>
        /// <param name="locStation"></param>
        /// <param name="isStartStat"></param>
        /// <param name="isCut"></param>
        /// <returns></returns>
        public double GetPavementThicknesAtStation(double locStation, bool isStartStat, bool isCut)
        {
            // Total thickness of the piece at the station, or 0 when none is found.
            garvotor_interface_oberbauten3D_sewerPavement pavem = GetPavementAtStation(locStation, isStartStat, isCut);
            if (pavem != null)
            {

                return pavem.IF_GetDickeGesamt();
            }
            return 0;
        }


        public VolumeWiederlagerTool.crossSectionType getCS_type(quantityObjAtStation QTS)
        {
            // Kink stations become profile change sections and all other meanings inner sections.
            if (QTS.meaning == TrenchStationMeanings.Kink)
            {
                return VolumeWiederlagerTool.crossSectionType.profileChange;
            }

            return VolumeWiederlagerTool.crossSectionType.inner;
        }

        public void AddRebPavementVol(ref VolumenObjektSewer kv3d, GeoObjectPolyline3D middleAxis, List<quantityObjAtStation> bufferlist, string massTypeStr, string OZ, string unit, QtoTypes pavementType, Color layerCol, double ktStation)
        {
            // An empty OZ means no position is assigned, so no volume or quantity is made.
            if (OZ == "") { return; }
            QuantityContainer calcClass;
            string massObjName;
            VolumeWiederlagerTool vT = null;
            // Sorting puts the stations in order so each pair of neighbours forms one segment.
            bufferlist.Sort();

            for (int i = 0; i < bufferlist.Count - 1; i++)
            {
                // Pairs closer than 0.002 are skipped so no zero-length volume is built.
                if (Math.Abs(bufferlist[(i + 1)].station - bufferlist[i].station) < 0.002)
                {
                    continue;
                }

                // Each segment gets its own tool and volume with cross sections at both stations
                // using their stored lines and pit widths.
                vT = new VolumeWiederlagerTool();
                vT.CreateAxisDataByPolyline3D(middleAxis);
                vT.StartObjectCreation(massTypeStr, Color.Black, null);
                vT.CreateCrossSectionAtStationValue(vT.CreateCrossSectionCreationByPolyline(bufferlist[i].calculatedLine, new GeoPoint(0, 0), bufferlist[i].station.ToString(), 1), bufferlist[i].station, getCS_type(bufferlist[i]), bufferlist[i].PitWidth.leftWidth, bufferlist[i].PitWidth.rightWidth);
                vT.CreateCrossSectionAtStationValue(vT.CreateCrossSectionCreationByPolyline(bufferlist[i + 1].calculatedLine, new GeoPoint(0, 0), (bufferlist[i + 1].station).ToString(), 1), bufferlist[i + 1].station, getCS_type(bufferlist[i + 1]), bufferlist[i + 1].PitWidth.leftWidth, bufferlist[i + 1].PitWidth.rightWidth);
                vT.CreateTriangulation();

                massObjName = massTypeStr + ": " + this.ToString();
                // One container per segment in m3 under this OZ with the segment start's BrzOrtID
                // and private flag.
                calcClass = new QuantityContainer(OZ, Einheiten.Einheit.m3, massObjName, pavementType, cLink);
                calcClass.BrzOrtID = getBrzOrtIDbrzFormat(bufferlist[i].station);
                calcClass.IsPrivate = checkPrivate(bufferlist[i].station, ktStation);




                // Area units: differing widths (over 0.01) use AverageQuader with both widths,
                // otherwise Quader with the start width and the start thickness. Example: 0 to 5
                // with width 1.2 and thickness 0.3 gives Quader l=5, b=1.2, d=0.3.
                if (unit == "m2" || unit == "m²")
                {
                    if (Math.Abs(bufferlist[i + 1].totalWidth - bufferlist[i].totalWidth) > 0.01)
                    {
                        calcClass.FromFormattableFunc(FormulaCollection.AverageQuader, ("l", bufferlist[i + 1].station - bufferlist[i].station), ("d", bufferlist[i].thickness), ("b1", bufferlist[i].totalWidth), ("b2", bufferlist[i + 1].totalWidth));
                    }
                    else
                    {
                        calcClass.FromFormattableFunc(FormulaCollection.Quader, ("l", bufferlist[i + 1].station - bufferlist[i].station), ("b", bufferlist[i].totalWidth), ("d", bufferlist[i].thickness));
                    }
                    // Weight based positions get the weight factor on top of the area formula.
                    if (calcClass.IsWeight())
                    {
                        calcClass.AddWeightFactor();
                    }
                }
                else if (unit == "m")
                {
                    // Unit m uses length times start width; STK stores only the segment length.
                    // Other units add no formula.
                    calcClass.FromFormattableFunc(FormulaCollection.Rectangle, ("l", bufferlist[i + 1].station - bufferlist[i].station), ("b", bufferlist[i].totalWidth));
                }
                else if (unit == "STK")
                {
                    calcClass.AddSingleQuantity("l", bufferlist[i + 1].station - bufferlist[i].station);
                }
                // The volume takes the layer color and is added with its quantity to the passed
                // object.
                vT.CurrentVolumeObject._Color = layerCol;
                VolumeCalcObjects cO = kv3d.AddCalcVolume(vT.CurrentVolumeObject, calcClass);
            }
        }

        public bool checkPrivate(double station, double ktStation)
        {
            // A ktStation of 0 or less means no private part. Otherwise stations past it or within
            // 0.002 of it are private. Example: ktStation 12 gives true for 11.999 and false for
            // 11.99.
            if (ktStation > 0)
            {
                if (station > ktStation)
                {
                    return true;
                }
                if (Math.Abs(station - ktStation) < 0.002)
                {
                    return true;
                }
            }
            return false;
        }

        public void testAndAddStaionMM(ref VolumeWiederlagerTool tool, quantityObjAtStation qSR, quantityObjAtStation qSOld, double topElev, double baseElev, bool isSlope, ref List<quantityObjAtStation> bufferlist)
        {
            // The same station as the previous one (within 0.002) adds nothing.
            if (Math.Abs(qSR.station - qSOld.station) < 0.002)
            {
                return;
            }

            if (isSlope)      // wenn schräge dann muss man schauen, dass von creategraben die liste an den enden mit zusätzlich angelegt wird für die kanal grubenquerschnitte mit der Toleranz von auf berechnung
            {
                // On sloped trenches the trench end is skipped because its cross section is added
                // elsewhere.
                if (qSR.meaning == TrenchStationMeanings.TrenchEnd)
                {
                    return;
                }
            }

            // When the width changes, a copy with the old width is added 0.001 before the new
            // station, so the volume steps instead of tapering. Example: width 1.0 before and 1.4
            // at 8.0 adds a section at 7.999 with width 1.0.
            if (Math.Abs(qSOld.totalWidth - qSR.totalWidth) > 0.001)
            {
                quantityObjAtStation qSNew = qSR.createCopy();
                qSNew.PitWidth = qSOld.PitWidth.createCopy();
                qSNew.calculatedLine = qSNew.getFreeAreaAsPoly(topElev, baseElev, null);
                qSNew.station = qSNew.station - 0.001;
                // The extra section goes into the tool and into bufferlist, so later pavement
                // volumes use it too.
                tool.CreateCrossSectionAtStationValue(tool.CreateCrossSectionCreationByPolyline(qSNew.calculatedLine, new GeoPoint(0, 0), qSNew.station.ToString()), qSNew.station, getCS_type(qSNew), qSNew.PitWidth.leftWidth, qSNew.PitWidth.rightWidth);
                bufferlist.Add(qSNew);
            }
        }

        public solsaBex.garvotor_interface_oberbauten3D_sewerPavement getPavementObjAtStation(double station, bool isOld)
        {
            List<garvotor_interface_oberbauten3D_sewerPavement> listObj;

            if (isOld)
            {
                listObj = aushubOberbau;
            }
            else
            {
                listObj = einbauOberbau;
            }

            // Strict comparisons: a station exactly on a piece start or end matches no piece and
            // gives null.
            foreach (garvotor_interface_oberbauten3D_sewerPavement surface in listObj)
            {
                if (surface.GetStartStationValue() < station && surface.GetEndStationValue() > station)
                {
                    return surface;
                }
            }

            return null;
        }



        #region SQL Export/Import/////////////

        public void AddGM_obj(DataTable dt)
        {
            // The OwnerNr filter uses nummer as an unquoted literal in the DataTable expression.
            DataRow[] kLinks = dt.Select("OwnerNr = " + nummer + "");
            if (kLinks.Length != 0)
            {
                foreach (DataRow dr in kLinks)
                {
                    var newLink = new KM_childCoupleLinkContainer();

                    // Station and linked id are parsed from their text; a value that does not
                    // parse throws here.
                    newLink.Station = double.Parse(dr["station"].ToString());
                    newLink.Description = dr["beschreibung"].ToString();

                    Guid linkedID = Guid.Parse(dr["linkedID"].ToString());

                    newLink.Link.IF_SetInternalReferenceID(linkedID);
                    // Only links whose reference resolves are stored; others are reported as info
                    // with their description.
                    if(newLink.Link.IF_HasLinkedObject())
                    { 
                        da11Links.Add(newLink);
                    }
                    else
                    {
                        solvino.GARVOTOR_errorList._Instance.addError("reference konnte nicht aufgelöst werden für da11 reference: " + newLink.Description, solvino.ISL_ErrorTyp.Info);
                    }
                }
            }
        }

        public virtual void saveFormulaLinks(DataTable userFormulaLink, FilterObjectTypes type)
        {
            // Writes one row per attached user formula with the object type as int, the number and
            // the formula ID.
            foreach (GARVOTOR_UserFormula f in UserFormulasDef)
            {
                DataRow userFromulaRow = userFormulaLink.NewRow();
                userFromulaRow["objektTyp"] = (int)type;
                userFromulaRow["objektNr"] = Nummer;
                userFromulaRow["userFormulaID"] = f.ID;

                userFormulaLink.Rows.Add(userFromulaRow);
            }
        }
        #endregion

        public void addFormula(GARVOTOR_UserFormula newFormula)
        {
            // null or existing entity:
            if (newFormula == null || userFormulasDef.Any(f => f.ID == newFormula.ID)) return;

            // Looks up the project-wide formula by ID; an ID not known there adds nothing.
            GARVOTOR_UserFormula varFormula = WeldeLin.Get().findFormulaByID(newFormula.ID);
            if (varFormula == null) return;

            // A copy filled with this object's property values is stored, not the project
            // definition.
            GARVOTOR_UserFormula newUserFormula = varFormula.createCopy();
            this.FormulaManager.FillFormulaWithProperties(newUserFormula);
            userFormulasDef.Add(newUserFormula);
        }

        public void delFormula(GARVOTOR_UserFormula formulaToDel)
        {
            // Removes the first entry with the same ID and returns right away, so the loop is not
            // continued after the list changed.
            foreach(var item in userFormulasDef)
            {
                var myItem = item;
                if(myItem.ID == formulaToDel.ID)
                {
                    userFormulasDef.Remove(myItem);
                    return;
                }
            }
        }



        public bool hasFormula(GARVOTOR_UserFormula userFormula)
        {
            // Compares by ID, not by reference.
            foreach (var variable in userFormulasDef)
            {
                if (variable.ID == userFormula.ID) return true;
            }
            return false;
        }



        public virtual bool getIsFinalized()
        {
            // A missing link counts as not finalized.
            if(cLink != null)
            {
                return cLink.IsFinalizedReal;
            }
            return false;
        }

        public bool isInPeriod()
        {
            // Without a print period nothing is in period.
            if(WeldeLin.Get().printPeriod == null) { return false; }
            // Inclusive range: real finalization on the start or end of the period is inside.
            if (TotalFinalizationReal >= WeldeLin.Get().printPeriod.start &&
                  TotalFinalizationReal <= WeldeLin.Get().printPeriod.end)
            {
                return true;
            }

            var haltung = this as GarvotorHaltung;
            if(haltung!=null)
            {
                // For GarvotorHaltung a partial finalization inside the period also counts.
                if(haltung.IsPartialInPeriod())
                {
                    return true;
                }
            }

            return false;
        }

        public void RemoveUserFormulaQuantities()
        {
            
            // Only user formula entries are removed; other numeric quantities stay.
            var remcount = numericQuantities.RemoveAll(f => f.isUserFormula);
            
        }

        public bool CalculateUserFormulas(bool isPDF)
        {
            // Stores the mode so GetFullFormulaList takes the PDF or DA11 source during this
            // calculation.
            _isPDF = isPDF;
            // Old user formula quantities are removed first so a new calculation does not add them
            // twice.
            RemoveUserFormulaQuantities();
            // Uses the field directly, so formulaManager must have been created through
            // FormulaManager before this call.
            formulaManager.DefinePositionsAsProperties(true);
            return formulaManager.SetPositionPropertyValues();
        }

        public void CreateUserFormulaQuantity(GARVOTOR_UserFormula formula)
        {

            // Virtual formulas create no quantity.
            if (formula.IsVirtual == true) { return; }

            // Container in the formula's unit and OZ, typed Formel and flagged as user formula so
            // RemoveUserFormulaQuantities finds it.
            var calcContainer = new QuantityContainer(formula.OZ, formula.Unit, formula.Name, QtoTypes.Formel, cLink);
            calcContainer.isUserFormula = true;



            double userformulaFactor = GetUserFormulaFactor();

            varType vT = formula.getVarType();

            // The container is filled and, for normal formulas, added to numericQuantities; the
            // factor set afterwards changes the same container object.
            FillUserFormulaQuantityByVariableType(calcContainer, formula, vT);

            // The factor is written only when a subtype reports that the formula has one; the base
            // reports none.
            if (UserFormulaHasFactor(formula, userformulaFactor))
            {
                calcContainer.D11valueRow.factor = userformulaFactor;
            }
        }
        protected virtual void FillUserFormulaQuantityByVariableType(QuantityContainer quantity, GARVOTOR_UserFormula formula, varType locType)
        {
            // Only normal formulas become quantities here; subtypes handle other variable types.
            if (locType != varType.normal) { return; }

            quantity.MengePosText = formula.Name + ": " + this.ToString();

            quantity.SetFormulas(formula.FormulaText, formula.GetDissolvedFormulaText());

            // The cost bearer text "Private" marks the quantity as private.
            if (formula.KtID == "Private")
            {
                quantity.IsPrivate = true;
            }

            numericQuantities.Add(quantity);
        }

        /// <summary>
        /// for factor (double only)
        /// </summary>
        /// <returns></returns>
        protected virtual double GetUserFormulaFactor()
        {

            // -1 means no factor.
            return -1;
        }

        protected virtual bool UserFormulaHasFactor(GARVOTOR_UserFormula formula, double factor)
        {
            return false;
        }

        public virtual bool HasBothPavements()
        {
            // True only when both the rebuild and the cut list have pieces.
            if (einbauOberbau.Count > 0)
            {
                if (aushubOberbau.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        public virtual void CopyPavementOldToNew()
        {
            // The rebuild list is cleared and then holds the same pavement objects as the cut
            // list, not copies.
            einbauOberbau.Clear();
            foreach (var item in aushubOberbau)
            {
                einbauOberbau.Add(item);
            }
        }

        public virtual void CopyPavementToList(garvotor_interface_oberbauten3D_sewerPavementList otherList, bool isOld)
        {
            List<garvotor_interface_oberbauten3D_sewerPavement> targetList;
            if (isOld)
            {
                targetList = aushubOberbau;
            }
            else
            {
                targetList = einbauOberbau;
            }

            // The target is cleared and filled with copies made by IF_CreateCopy, unlike
            // CopyPavementOldToNew.
            targetList.Clear();

            foreach (garvotor_interface_oberbauten3D_sewerPavement pavmenPiece in otherList.IF_GetPavementList())
            {
                garvotor_interface_oberbauten3D_sewerPavement newCarPiece = pavmenPiece.IF_CreateCopy();
                targetList.Add(newCarPiece);
            }
        }

        #region START Viewing and Zooming

        /// <summary>
        /// 
        /// </summary>
        /// <param name="clearExtends"></param>
        /// <param name="doZoom"></param>
        public void ZoomToMe(bool clearExtends, bool doZoom = true)
        {
            // Subtypes fill the global extents in SetExtends; clearExtends is passed on.
            SetExtends(clearExtends);

            GeoExtents activeExtends = WeldeLin.Get()._Extends;

            if (doZoom)
            {
                // Invalid extents skip the zoom; valid ones grow by 5 before zooming.
                if (activeExtends.IsValid())
                {
                    activeExtends.ExtendByOffset(5);
                    kanalModuleInterface._Instance.graphicConnection.ZoomToExtents(activeExtends);
                }
            }
        }

        /// <summary>
        /// extends methode, bei selekt", bei multipleselektion
        /// </summary>
        /// <param name="clearExtends"></param>
        public virtual void SetExtends(bool clearExtends)
        {
        }

        #endregion

        #region SUCHEN NACH BODENSCHICHTEN
        public string getIndividualOZForLayer(int layerIndex)
        {
            foreach (garvotorOzLink oo in ozList)
            {
                // Only soil layer links are checked; the first with the index gives its OZ, none
                // gives an empty string.
                if(!oo.typ.Equals(isl_mengenTypen.Bodenschicht)) { continue; }
                if (oo.layerIndex == layerIndex) { return oo.OZ; }
            }
            return "";
        }
        #endregion

        #region Suchen nach OZ

        /// <summary>
        /// abbau bodenschicht anhand der tiefe
        /// </summary>
        /// <param name="typ"></param>
        /// <param name="depth">muss der name sein, da bei mstate unten keine vorberechnung ist. und sonst passt es nicht mit der tiefenberechnung an der fertigstellung</param>
        /// <returns></returns>
        public string getIndividualOZByDepth(isl_mengenTypen typ, ref double depth)
        {
            // Collects the links of the type and sorts them with the garvotorOzLink order.
            List<garvotorOzLink> workList = new List<garvotorOzLink>();
            foreach (garvotorOzLink oo in ozList)
            {
                if (oo.typ.Equals(typ))
                {
                    workList.Add(oo);
                }
            }
            workList.Sort();
            if (workList.Count > 0)
            {
                // A single link is used for every depth and sets depth to its bisTiefe.
                if (workList.Count == 1)
                {
                    depth = workList[0].bisTiefe;
                    return workList[0].OZ;
                }
                else
                {
                    // With several links a depth up to the first bound takes the first one.
                    // Otherwise the band where bisTiefe[i] < depth <= bisTiefe[i+1] gives OZ i+1
                    // and sets depth to bisTiefe[i]. Example: bounds 1.0 (A) and 2.5 (B), depth
                    // 1.8 gives B and depth 1.0.
                    if (depth <= workList[0].bisTiefe)
                    {
                        depth = workList[0].bisTiefe;
                        return workList[0].OZ;
                    }
                    for (int i = 0; i < workList.Count - 1; i++)
                    {
                        if (depth > workList[i].bisTiefe)
                        {

                            if (workList[i + 1].bisTiefe >= depth)
                            {
                                depth = workList[i].bisTiefe;
                                return workList[i + 1].OZ;
                            }
                        }
                    }
                }
            }
            // A depth past the last bound or no link of the type gives an empty string and leaves
            // depth unchanged.
            return "";
        }

        /// <summary>
        /// wird verwendet, um die sonstigen maßnahmen zu holen
        /// </summary>
        /// <param name="typ"></param>
        /// <returns></returns>
        public string GetIndividualOZByType(isl_mengenTypen typ)
        {
            // First link of the type wins.
            foreach (garvotorOzLink oo in ozList)
            {
                if (oo.typ.Equals(typ))
                {
                    return oo.OZ;
                }
            }
            return "";
        }

        /// <summary>
        /// oz pro haltung neu definiert
        /// </summary>
        /// <param name="nummer"></param>
        /// <param name="typ"></param>
        /// <param name="OZ"></param>
        public void setIndividualOZByType(string nummer, isl_mengenTypen typ, string OZ)
        {
            // The first link of the type is updated; an empty OZ removes it, and the method
            // returns at once so the loop does not go on after the list changed.
            foreach (garvotorOzLink oo in ozList)
            {
                if (oo.typ.Equals(typ))
                {
                    if (OZ == "")
                    {
                        ozList.Remove(oo);
                    }
                    else
                    {
                        oo.OZ = OZ;
                    }
                    return;
                }
            }
            // With no link of the type a new one with depth 0 and layer 0 is added; an empty OZ
            // adds nothing.
            if (OZ != "")
            {
                addLink(nummer, typ, 0, 0, OZ);
            }
            return;
        }

        private void addLink(string nummer, isl_mengenTypen typ, double bisTiefe, int LayerIndex, string OZ)
        {
            garvotorOzLink newLink = new garvotorOzLink();
            newLink.objektNumber = nummer;
            newLink.typ = typ;
            newLink.layerIndex = LayerIndex;
            newLink.bisTiefe = bisTiefe;
            newLink.OZ = OZ;
            ozList.Add(newLink);
        }

        public void addOZToList(DataRow dr)
        {

            try
            {
                garvotorOzLink target = null;
                // The casts need the stored types, so a value of another type or DBNull throws and
                // ends in the catch below.
                isl_mengenTypen typ = (isl_mengenTypen)dr["typ"];
                double bisTiefe = (double)dr["bisTiefe"];
                int iLayerIndex = 0;
                bool test = int.TryParse(dr["LayerIndex"].ToString(), out iLayerIndex);

                // Only the first link of the same type is looked at. For Verbau and Auflager it is
                // reused if bisTiefe matches within 0.001, for Bodenschicht if the layer index
                // matches; any other type always reuses it.
                foreach (garvotorOzLink checkLink in ozList)
                {
                    if (checkLink.typ != typ) { continue; }

                    if (checkLink.typ == isl_mengenTypen.Verbau)
                    {
                        if (Math.Abs(checkLink.bisTiefe - bisTiefe) < 0.001)
                        {
                            target = checkLink;
                        }
                        break;
                    }
                    else if (typ == isl_mengenTypen.Auflager)
                    {
                        if (Math.Abs(checkLink.bisTiefe - bisTiefe) < 0.001)
                        {
                            target = checkLink;
                        }
                        break;
                    }
                    else if (typ == isl_mengenTypen.Bodenschicht)
                    {
                        if(checkLink.layerIndex == iLayerIndex)
                        {
                            target = checkLink;
                        }
                        break;
                    }
                    else
                    {
                        target = checkLink;
                        break;
                    }
                }
                // With no reusable link a new one is added and then filled like a reused one.
                if (target == null)
                {
                    target = new garvotorOzLink();
                    ozList.Add(target);
                }
                target.typ = typ;
                target.bisTiefe = bisTiefe;
                target.OZ = dr["OZ"].ToString();
                target.specicWeight = (double)dr["spezGewicht"];
                target.unit = dr["einhName"].ToString();
                target.layerIndex = iLayerIndex;
                target.filterCriterium = dr["filterCriterium"].ToString();
                // An unparsable rowID leaves target.rowID as Guid.Empty.
                bool boolTest = Guid.TryParse(dr["rowID"].ToString(), out target.rowID);
            }
            catch (Exception e1)
            {
                // Any error during the import is shown in a message box and the row is skipped.
                DialogResult dR = MessageBox.Show(e1.Message);
            }
        }

        #endregion    

        public virtual solsaBex.garvotor_interface_graphicInteractivePropertyData GetPropertyData(solsaBex.garvotor_interface_property_data info)
        {
            // Base has no property data for graphic interaction.
            return null;
        }

        public void IF_ObjectSelectionPerform(garvotor_interface_objectSelectionCallback cb)
        {
            // Selection only shows the object when this module is active.
            if (kanalModuleInterface._Instance.IsCurrentModule())
            {
                WeldeLin.Get().showSelectedObject(this);
            }
        }
        public string IF_GetObjectName()
        {
            return this.ToString();
        }

        public string IF_GetGroupName()
        {
            return "Leitungsobjekte";
        }

        public List<garvotor_interface_DA11_childCoupleObject> IF_GetChildObjectList()
        {
            // Returns the original child objects of all stationed links, in link order.
            List<garvotor_interface_DA11_childCoupleObject> retList = new List<garvotor_interface_DA11_childCoupleObject>();
            foreach (garvotor_interface_DA11_childCoupleLinkContainer container in da11Links)
            {
                retList.Add(container.Link.IF_GetOriginal());
            }
            return retList;
        }

        public garvotor_interface_DA11_ParentCoupleModule IF_GetCoupleModule()
        {
            return kanalModuleInterface._Instance;
        }

        public void IF_AddChildObject(garvotor_interface_DA11_childCoupleObject childObject)
        {
            // Without details the child's own name is the description and the station is 0.
            IF_AddChildObject(childObject, childObject.IF_GetObjectName(), 0);
        }
        public void IF_AddChildObject(garvotor_interface_DA11_childCoupleObject childObject, string description, double station)
        {
            // The link is stored with description and station, and the child gets this object as
            // parent so both sides know each other.
            KM_childCoupleLinkContainer childContainer = new KM_childCoupleLinkContainer(childObject);
            childContainer.Description = description;
            childContainer.Station = station;
            da11Links.Add(childContainer);
            childObject.IF_SetParentCoupleLink(this);
        }

        public void IF_RemoveChildObject(garvotor_interface_DA11_childCoupleObject childObject)
        {
            if (childObject != null)
            {
                garvotor_interface_DA11_childCoupleLinkContainer linkContainer = null;
                foreach (garvotor_interface_DA11_childCoupleLinkContainer container in da11Links)
                {
                    // Matches by reference on the original child object.
                    if (container.Link.IF_GetOriginal() == childObject)
                    {
                        linkContainer = container;
                        break;
                    }
                }

                // With no matching link Remove gets null and returns false; the child's parent
                // link is removed anyway.
                bool test = da11Links.Remove(linkContainer);
                childObject.IF_RemoveParentCoupleLink();
            }
        }

        public void IF_RemoveAllChildObjects()
        {
            // Children are collected first because IF_RemoveChildObject changes da11Links during
            // the removal loop.
            List<garvotor_interface_DA11_childCoupleObject> childList = new List<garvotor_interface_DA11_childCoupleObject>();
            for (int i = 0; i < da11Links.Count; i++)
            {
                childList.Add(da11Links[i].Link.IF_GetOriginal());
            }

            foreach (garvotor_interface_DA11_childCoupleObject child in childList)
            {
                IF_RemoveChildObject(child);
            }
        }

        public void IF_CreateChild_Quantitys()
        {
            foreach (isl_interface_DA11_stationedChildCoupleLinkContainer linkContainer in da11Links)
            {
                garvotor_interface_DA11_childCoupleObject childObject = linkContainer.Link.IF_GetOriginal();
                
                // Each child writes its quantities at its own station with the location id for
                // that station; the result is cast to mengenObj, which throws for any other type.
                mengenObj newMeng = (mengenObj)childObject.IF_SaveObjectToDA11(linkContainer.Station, getBrzOrtIDbrzFormat(linkContainer.Station));

                WeldeLin.Get().addChild_results(this, newMeng, childObject.IF_GetObjectInformation());
            }
        }

        #region 3d Transformation with konstant Height for extern Objects
        public solsaBex.isl_interface_triangulationContainer IF_Transform3D(solsaBex.isl_interface_triangulationContainer container)
        {
            // Both transformations return their input unchanged, so external objects keep their
            // heights.
            return container;
        }

        public solsaBex.garvotor_interface_volumeObject3D IF_Transform3D(solsaBex.garvotor_interface_volumeObject3D volume)
        {
            return volume;
        }
        #endregion

        #region Interface DA11_ParentCoupleObject
        public string GetDisplayName()
        {
            return this.ToString();
        }
        public string GetLocationName()
        {
            // Name of the location in cLink, or an empty string when it is unknown.
            Garvotor_Location foundLoc = Garvotor_Locations.Instance.GetLocationByID(cLink.GarvotorOrtID);
            if (foundLoc != null)
            {
                return foundLoc.Name;
            }
            return "";
        }
        public string GetName()
        {
            return nummer;
        }
        public double GetLength()
        {
            return length2D;
        }
        #endregion

        public List<IBillingCriteriaContainer> GetChildObjektList()
        {
            // New empty list each call; the base has no billing children.
            return new List<IBillingCriteriaContainer>();
        }



        public virtual IEnumerable<InterfacePointBase> GetCheckPoints()
        {
            // Base has no check points and never matches a polygon filter.
            return new List<InterfacePointBase>();
        }
        public virtual bool FilterSpatialInsidePolygon(filterSpatialInsidePolygon filter)
        {
           return false;
        }


        /// <summary>
        /// Carries a label rotation from global changes to network objects; the rotation is applied
        /// only after it has been set.
        /// </summary>
        public class PosFlagOptionsKMTransfer : torvaRel.PosFlagOptionsBase, IGlobelDataTransferable
        {
            bool _isRotationSet = false;
            public PosFlagOptionsKMTransfer() : base()
            {

            }

            /// <summary>
            /// Setting the rotation marks it as set, so SetChangedObjectDataTo passes it on.
            /// </summary>
            public double PosFlagRotation { get => rotation; 
                set { rotation = value; 
                    _isRotationSet = true; 
                } 
            }

            public bool IsRotationSet { get => _isRotationSet; }

            public void SetChangedObjectDataTo(IGlobalChangeable changeableObject)
            {
                List<weldelinObjekt> kObjList = new List<weldelinObjekt>();
                // A project change applies to all manholes and connectors; a single object only to
                // itself. Other types get no objects.
                if (changeableObject is KanalProject)
                {
                    kObjList.AddRange(WeldeLin.Get().dictManholes.Values.OfType<weldelinObjekt>().Concat(WeldeLin.Get().dictConnectors.Values));
                }
                else if (changeableObject is weldelinObjekt)
                {
                    kObjList.Add((weldelinObjekt)changeableObject);
                }

                foreach (var obj in kObjList)
                {
                    if (_isRotationSet)
                    {
                        // Manholes get the rotation as their label angle, house connections as
                        // their end label angle; other object types stay unchanged.
                        if (obj is GarvotorSchacht schacht)
                        {
                            schacht.beschriftungWinkel = rotation;
                        }
                        else if (obj is GarvotorHausanschluss hausanschluss)
                        {
                            hausanschluss.beschriftungWinkelEnde = rotation;
                        }
                    }
                }
            }

        }
    }
}
