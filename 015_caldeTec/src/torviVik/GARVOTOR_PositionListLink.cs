/*
 * Pairs a position with a position list for a node and shows the same Oberbauten_32 icon as the
 * lists.
 */
namespace torviVik
{
    public class GARVOTOR_PositionListLink : solsaBex.garvotor_interface_node_iconname
    {
        public GARVOTOR_PositionListLink(GARVOTOR_PositionList positionList,GARVOTOR_Position position)
            :base()
        {
            PositionList = positionList;
            Position = position;
        }
        public GARVOTOR_PositionList PositionList { get; set; }
        public GARVOTOR_Position Position { get; set; }

        public string GetNodeIconName()
        {
            return _Resources.S.Oberbauten_32;
        }

        /// <summary>
        /// Uses the position's _PosNr as the text; a null Position throws NullReferenceException.
        /// </summary>
        public override string ToString()
        {
            return Position._PosNr;
        }
    }
}
