/*
 * Writes one quantity line of type handaufmass for each linked position, and the formula text
 * given to the constructor decides whether the position's thickness is added and with which index.
 * Both writeFormula and writeResult go through lvPosListDirect in order and call writePosLine once
 * per position. Every call changes and writes the same D11obj instance, so values set for one
 * position are still there when the next one is written.
 */
namespace callator
{
    public class DA11_BasicObject : mengenObj
    {
        public Datenart11 D11obj = new Datenart11();
        /// <summary>
        /// Compared for exact equality with three fixed texts in writePosLine; any other text adds
        /// no value.
        /// </summary>
        string formula = "";

        public DA11_BasicObject(string formulaExt)
        {
            this.objektType = da11Typ.handaufmass;
            this.formula = formulaExt;
        }

        public override bool writeFormula()
        {
            return writeResult();
        }

        /// <param name="actPos"></param>
        public override bool writeResultSimple(lvPosition actPos)
        {         
            
            // This type has no physical sum: the method only logs NO_PHYSICAL_CALCULATION with
            // objectName and reports success without writing a line.
            exportD11._Instance.addError(Tools.NO_PHYSICAL_CALCULATION, this.objectName);
            return true;
        }

        public override bool writeResult()
        {
                foreach (lvPosition actPos in this.lvPosListDirect)
                {
                    if (writePosLine(actPos) == false)
                    {
                        return false;
                    }

                }
            return true;
        }

        bool writePosLine(lvPosition lvPos)
        {
            string refPageNum = "";
            string addComment = "";
            // Thickness is added only when it is above zero, with first argument 3 in the first
            // two cases and 2 in the Ortsmaße case; the default case adds nothing.
            switch (this.formula)
            {
                case "F: als einfache Formel":
                    addComment = "als einfache Formel";
                    if (lvPos.thickness > 0)
                    {
                        bool addOk=D11obj.addValue(3, lvPos.thickness, ObjectName);
                    }
                    break;
                case "KF: als Kettenformel als 2D - Fläche":
                    if (lvPos.thickness > 0)
                    {
                        bool addOk = D11obj.addValue(3, lvPos.thickness, ObjectName);
                    }
                    addComment = "als Kettenformel als 2D-Fläche ";
                    break;
                case "KF: als Kettenformel als Funktion zwischen den Ortsmaßen":
                    addComment = "als Kettenformel mit den Ortsmaßen als Zahl";
                    if (lvPos.thickness > 0)
                    {
                        D11obj.addValue(2, lvPos.thickness, ObjectName);
                    }
                    break;
                default:
                    break;
            }
            // With an unmatched formula addComment stays empty, so the comment reads ": " followed
            // by the name.
            writeComment(lvPos, $"{addComment}: {ObjectName}");
            D11obj.position.oz = lvPos.oz;
            D11obj.position.OzOutput= lvPos.OzOutput;
            D11obj.flag = Datenart11.Kennzeichen.leer;
            D11obj.brzOrtID = cLink.FormattedBrzOrtID;
            // The result of createDA11Line is not checked and true is returned in every case, so
            // writeResult always continues through all positions.
            bool writeOk = D11obj.createDA11Line(false, out refPageNum, increaseNumber: true);
            return true;
        }
    }
}
