/*
 * Holds default widths for the columns of a table and a left margin, as public doubles that
 * callers can change.
 */
namespace RalleVia {
    public class TableParamater {

        //A4
        public double leftSpace = 15;
        public double colOzWidth = 26;
        public double colPositionWidth = 70;
        public double colFormulaWidth = 70;
        public double colResultWidth = 15;
        public double colUnitWidth = 8;
    }
}
