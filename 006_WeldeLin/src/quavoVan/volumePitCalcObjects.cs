/*
 * Pairs a 3D volume with a QuantityContainer so the volume can be drawn, filtered by position OZ,
 * copied under a new OZ and described as text. Station, KtID, LocationName and IsPrivateKT keep no
 * state of their own and read and write through mainQuantity. For that reason mainQuantity must be
 * set before any of them is touched. The parameterless constructor leaves it null.
 */
namespace quavoVan
{
    using solvino;
    using lorlaZa;
    using fennoNor;
    using fennoNor.selbeLor;
    using zalroRia;
    using WeldeLin;
    using System;
    using System.Collections.Generic;

    public class volumePitCalcObjects : garvotor_interface_objectInformation
    {
        public VolumeObject3D volume = new VolumeObject3D();
        protected QuantityContainer mainQuantity;
        public List<QuantityContainer> numericExtraObjects;
        public string einheit = "m³";
        public string massDescription = "";
        public string objektBezeichnung = "";
        public string maiPositionOZ = "";

        public volumePitCalcObjects()
        {
        }

        public volumePitCalcObjects(VolumeObject3D vol, QuantityContainer quantity, double stat, string location)
        {
            this.volume = vol;
            this.mainQuantity = quantity;
            // The two assignments above must come first, because the Station and LocationName
            // setters write into mainQuantity.
            this.Station = stat;
            this.LocationName = location;
        }

        /// <summary>
        /// The copy takes the same volume instance. Its quantity comes from CreateQuantityCopy with
        /// the new OZ, short text and unit. Of the public text fields, only massDescription is
        /// carried over.
        /// </summary>
        public virtual volumePitCalcObjects CreateCopy(string OZ, string kurztext, Einheiten.Einheit unit) =>
            new volumePitCalcObjects(this.volume, this.mainQuantity.CreateQuantityCopy(OZ, kurztext, unit), this.Station, this.LocationName) { massDescription = this.massDescription };

        public bool FilterByOz(string filterOZ)
        {
            // An empty filter matches everything. A null filter is not empty, so it falls through
            // to the OZ comparison.
            if (filterOZ == string.Empty)
            {
                return true;
            }
            return (this.mainQuantity.D11valueRow.position.OZ == filterOZ);
        }

        public double getVolume()
        {
            var result = 0.0d;
            // The value comes only through the out parameter, and getResult's return value is
            // ignored.
            this.mainQuantity.D11valueRow.getResult(out result);
            return result;
        }

        public void drawMe(localDisplayList GL)
        {
            GL.AddBorderFillModes(true, true);
            GL.AddColorDef3D(this.volume._Color);
            GL.AddColorDef3D(this.volume._Color);
            GL.AddTriangulationOnly3D();
            GL.AddTriangulationContainer3D(this.volume._Container);
            // Links the display entries just added back to this instance.
            GL.SetConnectedObject(this);
        }

        public void IF_GetObjectInformation(garvotor_interface_objectInformationCallback cb)
        {
            // The volume is rounded to three decimals, so 12.34567 shows as 12.346.
            var str = $"{this.volume._Name}{Environment.NewLine}Summe a. d. Fl.: {Math.Round(this.volume._Volumen, 3)}";
            if (this.MainQuantity != null)
            {
                // With an additional quantity, MengeOz is labelled as the sum of related elements.
                // Otherwise it is labelled as total area, and MengeKurzText as layer loss.
                if (this.MainQuantity.AdditionalQuantity != null)
                {
                    str = $"{str}{Environment.NewLine}Summe der zugeh. Elemente: {this.MainQuantity.MengeOz}";
                    str = $"{str}{Environment.NewLine}zus. Element: {this.MainQuantity.AdditionalQuantity.MengeOz}";
                }
                else
                {
                    str = $"{str}{Environment.NewLine}Fläche gesamt: {this.MainQuantity.MengeOz}";
                    str = $"{str}{Environment.NewLine}Schichtverlust: {this.MainQuantity.MengeKurzText}";
                }
            }
            cb.IF_SetObjectName(str);
        }

        /// <summary>
        /// Unlike the info text, this recalculates the volume from the container instead of reading
        /// _Volumen.
        /// </summary>
        public override string ToString() => $"{this.objektBezeichnung}{"\t"}{this.massDescription}{Environment.NewLine}{Math.Round(this.volume._Container.CalculateVolume(), 3)}{"    Station: "}{this.Station}";

        public double Station
        {
            get { return this.mainQuantity.startStat; }
            set { this.mainQuantity.startStat = value; }
        }

        public Guid KtID
        {
            get { return this.mainQuantity.D11valueRow.ktID; }
            set
            {
                // Both rows receive the same id so they stay in step, while the getter reads only
                // the value row.
                this.mainQuantity.D11valueRow.ktID = value;
                this.mainQuantity.D11CommentRow.ktID = value;
            }
        }

        public bool IsPrivateKT
        {
            get { return this.mainQuantity.IsPrivate; }
            set
            {
                this.mainQuantity.IsPrivate = value;
                // The privacy flag is passed on to every help value container.
                foreach (var quantityContainer in this.mainQuantity.HelpValues)
                    quantityContainer.IsPrivate = value;
            }
        }

        public string LocationName
        {
            get { return this.mainQuantity.D11valueRow.ortName; }
            set
            {
                this.mainQuantity.D11valueRow.ortName = value;
                this.mainQuantity.D11CommentRow.ortName = value;
            }
        }

        public QuantityContainer MainQuantity
        {
            get { return this.mainQuantity; }
            // Replacing the container changes what Station, KtID, LocationName and IsPrivateKT
            // report.
            set { this.mainQuantity = value; }
        }
    }
}
