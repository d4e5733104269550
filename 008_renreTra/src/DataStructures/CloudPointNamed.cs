using System;
using valtenia.VectorGeometry;
using caldero;
using GeometrieManager;
using torvaRel;

namespace renreTra.DataStructures
{
    /// <summary>
    /// Class describes a 3D point with serialization capability for export.
    /// </summary>
    public class CloudPointNamed : Point, renreTra.DataStructures.ICloudPointNamed,
        garvotor_drawableObject, garvotor_selectableObject, SerializationInterface
    {
        private string m_name = String.Empty;
        private string m_code = String.Empty;

        /// <summary>
        /// A new point starts as New; SetImportStatus only combines statuses and never simply
        /// overwrites them.
        /// </summary>
        private ImportState importStatus = ImportState.IsNew;

        private byte m_colorR = 0;
        private byte m_colorG = 0;
        private byte m_colorB = 0;

        /// <summary>
        /// Each instance gets a fresh identifier; deserializing version 2 replaces it with the
        /// stored one.
        /// </summary>
        private System.Guid m_pointGuid = System.Guid.NewGuid();

        /// <summary>
        /// Initialisation.
        /// </summary>
        public CloudPointNamed()
        {
        }

        /// <summary>
        /// Initialisation with x,y,z coordinates.
        /// </summary>
        /// <param name="xc">X-coordinate.</param>
        /// <param name="yc">Y-coordinate.</param>
        /// <param name="zc">Z-coordinate.</param>
        public CloudPointNamed(double xc, double yc, double zc)
        {
            // X, Y and Z are the double coordinates inherited from Point; this class has no
            // separate coordinate fields.
            this.X = xc;
            this.Y = yc;
            this.Z = zc;
        }

        /// <summary>
        /// Gets or sets the name of the point.
        /// </summary>
        public string Name
        {
            get { return this.m_name; }
            set { this.m_name = value; }
        }

        /// <summary>
        /// Gets or sets the code of a point.
        /// </summary>
        public string Code
        {
            get { return this.m_code; }
            set { this.m_code = value; }
        }

        /// <summary>
        /// Gets or sets the import status of a point.
        /// </summary>
        public ImportState ImportStatus
        {
            get { return this.importStatus; }
            set { this.importStatus = value; }
        }

        /// <summary>
        /// Gets or sets the amount of red as part of the color.
        /// </summary>
        public byte ColorR
        {
            get { return this.m_colorR; }
            set { this.m_colorR = value; }
        }

        /// <summary>
        /// Gets or sets the amount of green as part of the color.
        /// </summary>
        public byte ColorG
        {
            get { return this.m_colorG; }
            set { this.m_colorG = value; }
        }

        /// <summary>
        /// Gets or sets the amount of blue as part of the color.
        /// </summary>
        public byte ColorB
        {
            get { return this.m_colorB; }
            set { this.m_colorB = value; }
        }

        /// <summary>
        /// Gets or sets the PointId.
        /// </summary>
        public System.Guid PointID
        {
            get { return this.m_pointGuid; }
            set { this.m_pointGuid = value; }
        }

        /// <summary>
        /// General serialization function for point3d.
        /// </summary>
        /// <param name="cb">Callback object.</param>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Writing always uses version 2; when reading, SerializationVersion says which layout
            // is in the stream.
            cb.HandleVersion(2);

            // Version 2 layout: name, code, guid, x, y, z as doubles, RGB bytes, then the import
            // state as an int. Order must match on read and write.
            if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref this.m_name);
                cb.AddString(ref this.m_code);
                this.m_pointGuid = cb.AddGUID(this.m_pointGuid);

                this.X = cb.AddDouble(this.X);
                this.Y = cb.AddDouble(this.Y);
                this.Z = cb.AddDouble(this.Z);

                cb.AddByte(ref this.m_colorR);
                cb.AddByte(ref this.m_colorG);
                cb.AddByte(ref this.m_colorB);

                ImportStatus = (ImportState)cb.AddEnum((int)ImportStatus);
            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddString(ref this.m_name);
                cb.AddString(ref this.m_code);
                // Version 1 streams hold a guid, but it is read and discarded, so the fresh guid
                // from construction is kept and the import state stays New.
                Guid guidfake = cb.AddGUID(this.m_pointGuid);

                this.X = cb.AddDouble(this.X);
                this.Y = cb.AddDouble(this.Y);
                this.Z = cb.AddDouble(this.Z);

                cb.AddByte(ref this.m_colorR);
                cb.AddByte(ref this.m_colorG);
                cb.AddByte(ref this.m_colorB);
            }
        }

        /// <summary>
        /// Function sets new status if the new is higher hierarchic positioned.
        /// </summary>
        /// <param name="status">New import status.</param>
        public void SetImportStatus(ImportState status)
        {
            // The current status is passed first and the new one second; the base class decides
            // which one wins.
            this.ImportStatus = ImportStateAccess.CombineImportState(this.ImportStatus, status);
        }

        /// <summary>
        /// Function to get the import status.
        /// </summary>
        /// <returns>Import status attribute.</returns>
        public ImportState GetImportStatus()
        {
            return this.ImportStatus;
        }

        /// <summary>
        /// Function for the drawing operation.
        /// </summary>
        /// <param name="canvas">Draw canvas.</param>
        public void drawObject(garvotor_drawingCanvas canvas)
        {
            // Points outside the visible view are skipped before drawing.
            if (!canvas.CheckVisibilityWCS(this.X, this.Y, this.Z))
                return;

            // Named points are always drawn red at size 2, whatever colour is stored on them.
            canvas.DrawPointWCS(this.X, this.Y, this.Z, 2.0, System.Drawing.Color.Red, 1f);
        }

        /// <summary>
        /// Function for the selection distance.
        /// </summary>
        /// <param name="cb">Selection callback object.</param>
        public void SetSelectionData(garvotor_selectionCallback cb)
        {
            // The point itself is the only candidate, so the distance is just its distance to the
            // pick position.
            double dSelectionDistance = double.MaxValue;
            tmpPnt.setCoord(this.X, this.Y, this.Z);
            dSelectionDistance = Math.Min(dSelectionDistance, cb.MinimalDistanceToPointWCS(tmpPnt));
            cb.SetSelectedObject(dSelectionDistance, this);
        }

        /// <summary>
        /// This point is reused on each selection call to avoid allocating a new one.
        /// </summary>
        GeoPoint3D tmpPnt = new GeoPoint3D();


        /// <summary>
        /// Function sets new coordinate informations.
        /// </summary>
        /// <param name="x">New x-coordinate.</param>
        /// <param name="y">New y-coordinate.</param>
        /// <param name="z">New z-coordinate.</param>
        public void SetCoord(float x, float y, float z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        /// <summary>
        /// Function sets new color information.
        /// </summary>
        /// <param name="colR">New red color attribute.</param>
        /// <param name="colG">New green color attribute.</param>
        /// <param name="colB">New blue color attribute.</param>
        public void SetColor(byte colR, byte colG, byte colB)
        {
            this.ColorR = colR;
            this.ColorG = colG;
            this.ColorB = colB;
        }

        /// <summary>
        /// Function to set the coordinates and color information.
        /// </summary>
        /// <param name="cloudPoint">InterfaceCloud.Point to get the information from.</param>
        public void SetCoordAndColor(ICloudPoint cloudPoint)
        {
            // float coordinates from a cloud point are widened to double.
            this.SetCoord(cloudPoint.X, cloudPoint.Y, cloudPoint.Z);
            this.SetColor(cloudPoint.ColorR, cloudPoint.ColorG, cloudPoint.ColorB);
        }

        /// <summary>
        /// Function to set the coordinate data.
        /// </summary>
        /// <param name="cloudPoint">InterfaceCloud.Point to get the information from.</param>
        public void SetCoord(ICloudPoint cloudPoint)
        {
            this.SetCoord(cloudPoint.X, cloudPoint.Y, cloudPoint.Z);
        }

        /// <summary>
        /// Function to set the color data.
        /// </summary>
        /// <param name="cloudPoint">InterfaceCloud.Point to get the information from.</param>
        public void SetColor(ICloudPoint cloudPoint)
        {
            this.SetColor(cloudPoint.ColorR, cloudPoint.ColorG, cloudPoint.ColorB);
        }
    }

    /// <summary>
    /// Gives access to the import state combination of the base class.
    /// </summary>
    internal class ImportStateAccess : TC_ImportState
    {
        /// <summary>
        /// The private constructor means the class only exposes the static combine function.
        /// </summary>
        private ImportStateAccess()
        {
        }

        internal static ImportState CombineImportState(ImportState current, ImportState status)
        {
            return TC_ImportState.SetImportState(current, status);
        }
    }
}
