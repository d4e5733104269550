/*
 * Wraps a CommonDataPosition for the Oberbauten3D interface and adds a position number that is
 * serialized with it. The number is refreshed from the linked PositionStufe whenever
 * GetInternalPosition returns one. If it returns nothing, the last stored number is used, both by
 * _PosNr and by GetInternal_GARVOTOR_Position.
 */
using torvaRel;
using solsaBex;
using sytaTec;
using caldero;
using ObreDex;
using System.Drawing;

namespace torviVik
{
    public class GARVOTOR_Position : CommonDataPosition, SerializationInterface, garvotor_interface_oberbauten3D_Position
    {
        private string posNr = "";

        public GARVOTOR_Position() : base()
        {

        }

        public GARVOTOR_Position(PositionStufe position) : base(position)
        {
        }

        /// <summary>
        /// Reading also writes: when a PositionStufe is linked, its ValueOZ overwrites posNr, so a
        /// serialization after the read stores that value.
        /// </summary>
        public string _PosNr
        {
            get
            {
                PositionStufe stufe = this.GetInternalPosition();
                if (stufe != null)
                {
                    posNr = stufe.ValueOZ;
                }
                return posNr;
            }
            set { posNr = value; }
        }

        /// <summary>
        /// Version 1 writes posNr before the base class data; changing this order changes the
        /// serialized layout.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddString(ref posNr);
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Builds a new wrapper on each call. The posNr-based one is replaced when an internal
        /// position exists, so posNr only matters without a link.
        /// </summary>
        public GARVOTOR_PositionStufe GetInternal_GARVOTOR_Position()
        {
            PositionStufe pos = this.GetInternalPosition();
            GARVOTOR_PositionStufe garvotor_pos = new GARVOTOR_PositionStufe(this.posNr);
            if (pos != null)
            {
                garvotor_pos = new GARVOTOR_PositionStufe(this.GetInternalPosition());
            }

            return garvotor_pos;
        }

        public Color IF_GetColor()
        {
            return this.GetInternalPosition().Color;
        }

        public isl_interface_positionsStufe IF_GetPositionsStufe()
        {
            return this.GetInternalPosition();
        }

        public string IF_GetPosNr()
        {
            return this._PosNr;
        }

        /// <summary>
        /// Returns an empty string when no style is attached.
        /// </summary>
        public string IF_GetStyleComment()
        {
            GARVOTORStyle style = this.GetStyle();
            if (style != null)
            {
                return style.styleComment;
            }
            return "";
        }
    }
}
