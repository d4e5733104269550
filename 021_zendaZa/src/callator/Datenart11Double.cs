/*
 * Pairs two Datenart11 rows for one brzOrt: a comment row flagged Stern and a value row flagged
 * leer, with formula "Formel". setValuesAndAddToD11List gives both rows the same OZ and gives the
 * value row the value string. It then builds the comment line first and the value line second.
 */
using solvino;
using ralvelin;

namespace callator
{
    public class Datenart11Double
    {
        /// <summary>
        /// Die Datenart11-Zeile für den Kommentar
        /// </summary>
        public Datenart11 D11CommentRow = new Datenart11(null);
        public Datenart11 D11valueRow = new Datenart11(null);

        public Datenart11Double(string brzOrt)
        {
            D11CommentRow.flag = Datenart11.Kennzeichen.Stern;
            D11valueRow.flag = Datenart11.Kennzeichen.leer;
            D11valueRow.formula = "Formel";
            D11CommentRow.brzOrtID = brzOrt;
            D11valueRow.brzOrtID = brzOrt;
        }
        public void setValuesAndAddToD11List(string OZ, string strValue)
        {
            D11CommentRow.position.oz = OZ;
            D11valueRow.position.oz = OZ;
            // Both rows take the comment row's commentText as their object name, so commentText
            // must be set before this call.
            D11CommentRow.objectName = D11CommentRow.commentText;
            D11valueRow.objectName = D11CommentRow.commentText; //verknüpfung wichtig für loging
            D11valueRow.strValue = strValue;

            // The comment line is built before the value line, so the comment comes first in the
            // output.
            D11CommentRow.createDA11LineVL();
            D11valueRow.createDA11LineVL();
        }
    }
}
