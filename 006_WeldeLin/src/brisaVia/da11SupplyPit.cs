/*
 * da11SupplyBase extends the Datenart11 quantity record with a link to a supply pipe and optional
 * start and end stations; da11SupplyPit adds a cut/fill status and a sequel flag. Setting the
 * parent pipe or object link also copies the pipe's cost carrier and location name onto the
 * record. Serialisation writes each subclass's fields before its base's. Copies go through the
 * virtual CreateItself so each class produces its own type, then each level copies its own fields
 * onto the result.
 */
using System.Linq;
using talneRa;
using callator;
using caldero;
using System;


namespace brisaVia
{
    public class da11SupplyBase : Datenart11
    {
        protected SupplyPipeLink objectLink;
        /// <summary>
        /// NaN means no station; StationText and SupplyQuantity treat NaN as absent.
        /// </summary>
        public double startStation = Double.NaN;
        public double endStation = Double.NaN;

        public da11SupplyBase() : base()
        {
        }

        /// <summary>
        /// Field order defines the stored layout: version, pipe link, start, end, then base data.
        /// Reordering breaks reading existing data.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            objectLink = cb.AddObjectNullable(objectLink);
            cb.AddDouble(ref startStation);
            cb.AddDouble(ref endStation);

            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Requires objectLink to be set.
        /// </summary>
        public Guid objectID { get { return objectLink.InternalGuid; } }

        public SupplyPipe ParentPipe
        {
            set
            {
                // A null value is ignored, keeping the existing link, cost carrier and location
                // name.
                if (value != null)
                {
                    objectLink = new SupplyPipeLink(value.ID);
                    ktID = value.KostentraegerID;
                    ortName = exportD11._Instance.GetOrtNameByID(value.OrtID);
                }
            }

            get
            {
                if (objectLink != null)
                {
                    return objectLink.GetPipe();
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Only values that are set are included, joined by "-_" and formatted with
        /// formatTool.formatedStr at 3. "Station: " is added only when both exist.
        /// </summary>
        public string StationText
        {
            get
            {
                string stationTextPre = "";
                string stationText = "";
                int parts = 0;
                if (!double.IsNaN(startStation))
                {
                    stationText += formatTool.formatedStr(startStation, 3);
                    parts++;
                }

                if (!double.IsNaN(endStation))
                {
                    if (stationText != "")
                    {
                        stationText += "-_";
                    }

                    stationText += formatTool.formatedStr(endStation, 3);

                    parts++;
                }


                if (stationText != "")
                {
                    if (parts == 2)
                    {
                        stationTextPre = "Station: ";
                    }
                    return stationTextPre + stationText;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Normalises the base formula to exactly one trailing "_": "a_b_" becomes "ab_".
        /// </summary>
        public override bool getSimpleFormula(out String qtFormula)
        {
            bool suc = base.getSimpleFormula(out qtFormula);

            qtFormula = qtFormula.Replace("_", "");

            qtFormula += "_";

            return suc;
        }

        /// <summary>
        /// The link is kept even when no pipe is found; cost carrier and location name then stay
        /// unchanged.
        /// </summary>
        public void SetObjectLink(Guid objectID)
        {
            objectLink = new SupplyPipeLink(objectID);
            SupplyPipe t = objectLink.GetPipe();
            if (t == null)
            {
                return;
            }
            ktID = t.KostentraegerID;
            ortName = exportD11._Instance.GetOrtNameByID(t.OrtID);
        }

        /// <summary>
        /// objectLink must be set, because the link is copied with CreateCopy; the stations are
        /// copied as values.
        /// </summary>
        public virtual da11SupplyBase createCopy()
        {
            da11SupplyBase quantityCopy = (da11SupplyBase)CreateItself();

            base.CopyData(quantityCopy, false);
            quantityCopy.objectLink = (SupplyPipeLink)this.objectLink.CreateCopy();
            quantityCopy.startStation = this.startStation;
            quantityCopy.endStation = this.endStation;
            return quantityCopy;
        }

        protected override Datenart11 CreateItself()
        {
            return new da11SupplyBase();
        }
    }

    public class da11SupplyPit : da11SupplyBase
    {
        public pitStatus myStatus;
        /// <summary>
        /// Copied by createCopy but not serialised, so it is false after loading.
        /// </summary>
        public Boolean isSequelQuantity = false;
        
        public da11SupplyPit() : base()
        {

        }

        /// <summary>
        /// A cut of true gives pitStatus.cut, and false gives fill; the object link is then set
        /// from the external ID.
        /// </summary>
        public da11SupplyPit(Boolean isCut, Guid objectID_Ext) : base()
        {
            myStatus = getPitStatus(isCut);
            SetObjectLink(objectID_Ext);           
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            // The status is written before the base fields, so it leads the stored layout.
            myStatus = (pitStatus)cb.AddEnum((int)myStatus);

            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// A range quantity is used by the formula builder when its position is one of the formula
        /// positions of its pipe.
        /// </summary>
        public bool isUsedInFormBuilder()
        {
            // A missing pipe or position gives false before the pipe's formula list is read.
            SupplyPipe pipe = ParentPipe;
            return pipe != null && position != null && pipe.GetFullFormulaList().Any(f => f.OZ == position.oz);
        }

        public static pitStatus getPitStatus(Boolean isCut)
        {
            if(isCut)
            {
                return pitStatus.cut;
            }
            else
            {
                return pitStatus.fill;
            }
        }

        public override da11SupplyBase createCopy()
        {
            da11SupplyPit quantityCopy = (da11SupplyPit)base.createCopy();
            quantityCopy.myStatus = this.myStatus;
            quantityCopy.isSequelQuantity = this.isSequelQuantity;
            return quantityCopy;
        }

        protected override Datenart11 CreateItself()
        {
            return new da11SupplyPit();
        }

        /// <summary>
        /// Same rule as SupplyQuantity.GetResult without weighting: result when factor is 0.0,
        /// otherwise totalResult.
        /// </summary>
        internal double GetResult()
        {
            if (factor == 0.0)
            {
                return this.result;
            }
            else
            {
                return this.totalResult;
            }
        }
    }

}
