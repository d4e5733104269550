/*
 * Carries one survey point from OBMENO import, with base attributes, keys, per-point metadata and
 * WGS84 values, on top of the inherited surveyPoint. The Import* methods copy their arguments
 * straight into properties or inherited fields with no checks. A later call overwrites values from
 * an earlier one.
 */
using DotSpatial.Data;
using DotSpatial.Topology;
using zendaZa;
using fennoNor;
using System;

namespace bridaVo {
    /// <summary>
    /// Point imported from OBMENO field data; the Import* methods fill it in stages, and members not
    /// set keep their defaults (empty date, zero key, null strings).
    /// </summary>
    internal class surveyPoint_OBMENO : surveyPoint, IMTSImportBase {
        public string Description { get; set; }
        public string Layername { get; set; }
        public string Symbol { get; set; }
        public string ObmenoXDataID { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime LastChangedAt { get; set; }
        public int KeyInt { get; set; }

        /// <summary>
        /// Reads and writes the inherited pointName field directly. Because it is declared new,
        /// only code holding a surveyPoint_OBMENO-typed reference reaches this accessor.
        /// </summary>
        public new string PointNo {
            get { return this.pointName; }
            set { this.pointName = value; }
        }


        public double Scale { get; set; }

        public string Precision { get; set; }

        public string DeviceInfo { get; set; }
        public double WGS84_L_Koord { get; set; }
        public double WGS84_B_Koord { get; set; }
        public double WGS84_H_Koord { get; set; }
        public int KeyOfDedicatedDGM { get; set; }

        public void ImportKeyInt(int key)
        {
            KeyInt = key;
        }

        public void ImportBaseAttribute(string code, string description, string layername, string attachment, string symbol, string obmenoXDataID, DateTime createdAt, DateTime lastChangedAt)
        {
            // Code and Attachment are not declared in this class, so these two assignments go to
            // inherited members.
            Code = code;
            Description = description;
            Layername = layername;
            Attachment = attachment;
            Symbol = symbol;
            ObmenoXDataID = obmenoXDataID;
            CreatedAt = createdAt;
            LastChangedAt = lastChangedAt;
        }

        public void ImportKeyOfDedicatedDGM(int keyOfDedicatedDGM)
        {
            KeyOfDedicatedDGM = keyOfDedicatedDGM;
        }

        /// <summary>
        /// Writes the inherited x, y and z fields. surveyLine_OBMENO.AddPoint3DTolist calls this
        /// once per vertex, before it adds the point to the line.
        /// </summary>
        public void ImportLinePoint3D(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public void ImportSpecificPointAttribute(string PointNo, double Scale, string Precision, string DeviceInfo, double WGS84_L_Koord,
             double WGS84_B_Koord, double WGS84_H_Koord )
        {
            // The parameters share the property names, so the this. prefix is what makes these
            // assignments reach the properties. Without it, each line would assign a parameter to
            // itself.
            this.PointNo = PointNo;
            this.Scale = Scale;
            this.Precision = Precision;
            this.DeviceInfo = DeviceInfo;
            this.WGS84_L_Koord = WGS84_L_Koord;
            this.WGS84_B_Koord = WGS84_B_Koord;
            this.WGS84_H_Koord = WGS84_H_Koord;
        }

    }
}
