using DotSpatial.Topology;
using zendaZa;
using fennoNor;
using System;
using System.Collections.Generic;
using System.Linq;

namespace bridaVo {
    /// <summary>
    /// Line imported from OBMENO field data. Code and Description are aliases for the base fields
    /// _lineCode and _name, not separate storage.
    /// </summary>
    internal class surveyLine_OBMENO : surveyLine, IMTSImportBase {
        /// <summary>
        /// Builds a new filtered list on every read, so repeated access costs a copy each time.
        /// Points in the base list that are not surveyPoint_OBMENO are left out.
        /// </summary>
        internal IReadOnlyList<surveyPoint_OBMENO> Point3DList {
            get {
                return this._pointList.OfType<surveyPoint_OBMENO>().ToList();
            }
        }

        public string Code
        {
            get { return this._lineCode; }
            set { this._lineCode = value; }
        }
        public string Description
        {
            get { return this._name; }
            set { this._name = value; }
        }
        public string Layername { get; set; }
        public string Attachment { get; set; }
        public string Symbol { get; set; }

        public string ObmenoXDataID { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime LastChangedAt { get; set; }
        public int KeyInt { get; set; }
        public bool Closed { get; set; }
        private bool isArea;
        /// <summary>
        /// Setting true forces MyType to area. Setting false leaves MyType unchanged, so an earlier
        /// area type is not reverted.
        /// </summary>
        public bool IsArea {
            get { return isArea; }
            set {
                isArea = value;
                MyType = !isArea ? MyType : lineType.area;  
            }
        }
        public double ArgbColor { get; set; }
        public double Width { get; set; }
        public int KeyOfDedicatedDGM { get; set; }

        /// <summary>
        /// Each vertex becomes its own surveyPoint_OBMENO carrying the given code; with the default
        /// argument the code is an empty string, not null.
        /// </summary>
        internal void AddPoint3DTolist(double x,double y, double z,String lineCode="")
        {
            var point = new surveyPoint_OBMENO() {Code=lineCode };
            point.ImportLinePoint3D(x, y, z);
            AddPoint(point);
        }

        public void ImportBaseAttribute(string code,string description, string layername, string attachment, string symbol, string obmenoXDataID, DateTime createdAt, DateTime lastChangedAt)
        {
            Code = code;
            Description = description;
            Layername = layername;
            Attachment = attachment;
            Symbol = symbol;
            ObmenoXDataID = obmenoXDataID;
            CreatedAt = createdAt;
            LastChangedAt = lastChangedAt;
        }

        public void ImportKeyInt(int key)
        {
            KeyInt = key;
        }

        public void ImportKeyOfDedicatedDGM(int keyOfDedicatedDGM)
        {
            KeyOfDedicatedDGM = keyOfDedicatedDGM;
        }

        /// <summary>
        /// Assigns through IsArea rather than the field, so the line type is updated together with
        /// the flag.
        /// </summary>
        public void ImportSecificLineAttribute(bool closed, bool isArea, double argbColor, double width)
        {
            Closed = closed;
            IsArea = isArea;
            ArgbColor = argbColor;
            Width = width;
        }
    }

    
}
