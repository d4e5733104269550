/*
 * Models one part area of a construction section. It holds a polyline reached through an id link
 * plus a backup copy, start and end dates, a duration, the list of construction properties in the
 * area, a calculation link and a display colour. Calculation state is read through the calculation
 * link. Drawing goes to whatever polyline the link currently resolves to. Serialization versions
 * build on each other, each adding one field at the end of the previous layout.
 */
using callator;
using lorlaZa;
using static selbeLor.objectIdentityFramework;
using caldero;
using solsaBex;
using System;
using System.Collections.Generic;
using System.Drawing;
using ralvelin;
using zendaZa.ixderen.Koerper3DFunctions.BAP;

namespace zendaZa.garvotor_bauabschnitte
{
    internal class Bauabschnitt_PartAreaConstructionProperties : SerializationInterface, garvotor_interface_drawable, IBauabschnittTimeSpan
    {
        private const int versionCurrent = 4;

        private VolumeDescriptionPolyline polylineBackup;
        private garvotor_interface_id_link polylineLink;
        private DateTime startDate = DateTime.MinValue;
        private DateTime endDate = DateTime.MinValue;
        private TimeSpan duration;
        private List<Bauabschnitt_ConstructionProperty> connectedObjects = new List<Bauabschnitt_ConstructionProperty>();
        private Bauabschnitt_CalculationLink clsCalculationLinkInstance = new Bauabschnitt_CalculationLink();
        private Color partColor = Color.Gray;
        private string taskGroup = string.Empty;

        /// <summary>
        /// Public working value that is not part of the serialized data, so it resets to 0 after
        /// loading.
        /// </summary>
        public double totalTimeCorrected;

        public Bauabschnitt_PartAreaConstructionProperties()
        { }

        public DateTime IStartDate { get => this.startDate; set => this.startDate = value; }

        public DateTime IFinishDate { get => this.endDate; set => this.endDate = value; }

        public TimeSpan IDuration { get => this.duration; set => this.duration = value; }

        public List<Bauabschnitt_ConstructionProperty> ConnectedObjects { get => this.connectedObjects; }

        public garvotor_interface_id_link PolylineLink { get => this.polylineLink; }

        public Bauabschnitt_CalculationLink CalculationLink
        {
            get
            {
                return clsCalculationLinkInstance;
            }
            set
            {
                clsCalculationLinkInstance = value;
            }
        }

        /// <summary>
        /// The finalized and calculated flags, along with export candidacy, all come from the
        /// current calculation link. Assigning a new CalculationLink therefore changes what these
        /// properties report.
        /// </summary>
        public bool IsFinalizedReal
        {
            get { return clsCalculationLinkInstance.IsFinalizedReal; }
            set { clsCalculationLinkInstance.IsFinalizedReal = value; }
        }

        public bool IsCalculated => clsCalculationLinkInstance.IsCalculated();

        public bool IsExportCandidate => clsCalculationLinkInstance.IsExportCandidate();

        public Color PartColor { get => this.partColor; set => this.partColor = value; }

        internal clsCalculationLink getCalculationLink()
        {
            return clsCalculationLinkInstance;
        }

        /// <summary>
        /// The polyline must not be null. This creates a fresh id link to it, keeps a copy as a
        /// backup and registers the original with the module singleton.
        /// </summary>
        public void SetPolylineLink(VolumeDescriptionPolyline polyline)
        {
            this.polylineLink = polyline.IDCreateNewLink();
            this.polylineBackup = polyline.CreateCopy();
            BauabschnittModul._Instance.AddVolumedescriptionPolyline(polyline);
        }

        VolumeDescriptionPolyline GetPolylineByLink()
        {
            // Gives null when no link is set or when the link's target is not a
            // VolumeDescriptionPolyline.
            var originalPolyline = this.polylineLink?.IDGetOriginal() as VolumeDescriptionPolyline;
            if (originalPolyline != null)
                return originalPolyline;
            else
                return null;
        }

        internal VolumeDescriptionPolyline Get_Polyline()
        {
            // Falls back to a new empty polyline, so callers never receive null.
            return GetPolylineByLink() ?? new VolumeDescriptionPolyline();
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(versionCurrent); // H: [  4] Standard HandleVersion(versionCurrent);
            // Version 4 adds the duration after the colour. The write order must match the read
            // order exactly.
            if (cb.SerializationVersion == versionCurrent) // H: [  5] Standard Serialization-Version versionCurrent Block Start
            {
                polylineLink = (garvotor_interface_id_link)cb.AddObjectNullable((caldero.SerializationInterface)polylineLink);
                polylineBackup = cb.AddObjectNullable(polylineBackup);
                this.startDate = cb.AddDateTime(this.startDate);
                this.endDate = cb.AddDateTime(this.endDate);
                cb.AddGenericObjectList(connectedObjects);
                cb.AddObject(clsCalculationLinkInstance);
                cb.AddColor(ref partColor);
                this.duration = cb.AddTimeSpan(this.duration);
            } // H: [  5] Standard Serialization-Version versionCurrent Block Ende
            else if (cb.SerializationVersion == 3)
            {
                polylineLink = (garvotor_interface_id_link)cb.AddObjectNullable((caldero.SerializationInterface)polylineLink);
                polylineBackup = cb.AddObjectNullable(polylineBackup);
                this.startDate = cb.AddDateTime(this.startDate);
                this.endDate = cb.AddDateTime(this.endDate);
                cb.AddGenericObjectList(connectedObjects);
                cb.AddObject(clsCalculationLinkInstance);
                cb.AddColor(ref partColor);
            }
            else if (cb.SerializationVersion == 2)
            {
                polylineLink = (garvotor_interface_id_link)cb.AddObjectNullable((caldero.SerializationInterface)polylineLink);
                polylineBackup = cb.AddObjectNullable(polylineBackup);
                this.startDate = cb.AddDateTime(this.startDate);
                this.endDate = cb.AddDateTime(this.endDate);
                cb.AddGenericObjectList(connectedObjects);
                cb.AddObject(clsCalculationLinkInstance);
            }
            else if (cb.SerializationVersion == 1)
            {
                polylineLink = (garvotor_interface_id_link)cb.AddObjectNullable((caldero.SerializationInterface)polylineLink);
                polylineBackup = cb.AddObjectNullable(polylineBackup);
                this.startDate = cb.AddDateTime(this.startDate);
                this.endDate = cb.AddDateTime(this.endDate);
                cb.AddGenericObjectList(connectedObjects);
            }
        }

        public bool drawObject(localDisplayList graphiclist)
        {
            // Drawing uses only the linked polyline, never the backup copy. If the link does not
            // resolve, nothing is drawn and the method returns false.
            var polyline = GetPolylineByLink();
            if (polyline == null)
            {
                return false;
            }
            return polyline.drawObject(graphiclist);
        }
    }
}
