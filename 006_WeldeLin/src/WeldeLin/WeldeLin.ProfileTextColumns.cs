namespace WeldeLin
{
    public partial class WeldeLin
    {
        // Columns of dtProfileTextRows (the text rows of the long section), named after their content.
        public const string dtProfileText_rowType = "rowType";
        public const string dtProfileText_description = "description";
        public const string dtProfileTextRows_Heigth = "Heigth";
        public const string dtProfileTextRows_Heigth_Header = "Heigth_Header";
        public const string dtProfileText_lineWidth = "lineWidth";
        public const string dtProfileText_sortIndex = "sortIndex";
        public const string dtProfileText_ShowText = "ShowText";
        public const string dtProfileTextRows_valueType = "valueType";
        public const string dtProfileText_IsUserRow = "IsUserRow";

        // Column of the manhole part positions that marks a bonus position.
        public const string col_isBonus = "isBonus";

        // The same columns as profileParameters reads them: a row is known by its value type
        // (the key the drawing looks it up by) and shows its description.
        public const string csProfileTextRows_LineType = dtProfileText_rowType;
        public const string csProfileTextRows_RowName = dtProfileTextRows_valueType;
        public const string csProfileTextRows_TextHight = dtProfileTextRows_Heigth;
        public const string csProfileTextRows_TextHightHeader = dtProfileTextRows_Heigth_Header;
        public const string csProfileTextRows_LineWidth = dtProfileText_lineWidth;
        public const string csProfileTextRows_Row = dtProfileText_sortIndex;
        public const string csProfileTextRows_ActivateRow = dtProfileText_ShowText;
        public const string csProfileTextRows_TextType = dtProfileText_description;
        public const string csProfileTextRows_IsUser = dtProfileText_IsUserRow;
    }
}
