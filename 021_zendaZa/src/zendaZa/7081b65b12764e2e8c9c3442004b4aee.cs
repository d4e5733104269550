using System;
using System.Collections.Generic;

namespace zendaZa
{
    /// <summary>
    /// One value of a buffer row; vDef tells which quantity the value is, and it decides what area
    /// lookups and TotalArea use.
    /// </summary>
    public class printBufferItem
    {
        public string name = "";
        public double value;

        public solvino.QuantityTypes vDef;

        public string formulaSource = "";
        public string formulaResult = "";

        public string unitStr = "";
        public callator.mengenObj qtoObject;

        public printBufferItem()
        {
        }
    }



    /// <summary>
    /// eine Zeile der Printed List
    /// </summary>
    public class printBuffer
    {
        public RebContainer rebCont;

        public string objectName ="";
        public string material = "";

        public List<printBufferItem> ItemList = new List<printBufferItem>();

        public printBuffer(string name, string materialDescr)
        {
            objectName = name;
            material = materialDescr;
        }

        /// <summary>
        /// Adds every item whose type is not unknown, so formula items and perimeters are summed
        /// together with areas.
        /// </summary>
        public double TotalArea
        {
            get
            {
                // Summe nur bilden, wenn eindeutige Flächennummern (z.B. untersicht != Außenseitenflächen)
                double rSum = 0;
                foreach (printBufferItem PBI in ItemList)
                {
                    if (PBI.vDef != solvino.QuantityTypes.Undefined)
                        rSum += PBI.value;
                }
                return rSum;
            }
        } //TotalArea

        /// <summary>
        /// findet in ItemList eine Bufferzeile mit dem übergeben solvino.QuantityTypes
        /// </summary>
        /// <param name="vType"></param>
        /// <returns></returns>
        public printBufferItem getValueByType(solvino.QuantityTypes vType)
        {
            // Only the first item of each type counts; later items of the same type are never
            // found.
            foreach (printBufferItem PBI in ItemList)
            {
                if (PBI.vDef == vType)
                {
                    return PBI;
                }
            }
            return null;
        } // getValueByType()

        /// <summary>
        /// erhöht den Zähler der ersten Zeile oder legt sie an
        /// </summary>
        /// <param name="name"></param>
        /// <param name="unit"></param>
        /// <param name="result"></param>
        public void increaseCounter(string name, string unit, double result)
        {
            // The first item serves as counter. An empty list gets an item holding result;
            // afterwards each call adds exactly 1 whatever result is passed.
            if (ItemList.Count == 0)
            {
                addItem(name, unit, result);
            }
            else
            {
                ItemList[0].value++;
                if (ItemList[0].name != "Anzahl:")    // ggf eintragen, wenn noch nicht da.
                {
                    // Once calls with a different name have been counted, the label turns into the
                    // general "Anzahl:" and stays that way.
                    if (ItemList[0].name != name)
                    {
                        ItemList[0].name = "Anzahl:";
                    }
                }
            }
        } // increaseCounter()


        // Titel, unit, result
        /// <summary>
        /// eine Zeile an den buffer anfügen
        /// </summary>
        /// <param name="name"></param>
        /// <param name="unit"></param>
        /// <param name="result"></param>
        public printBufferItem addItem(string name, string unit, double result)
        {
            printBufferItem item = new printBufferItem()
            { 
                name =name,
                value=result,
                unitStr= unit
            }
            ;
            ItemList.Add( item);

            return item;

        } // addItem


        /// <summary>
        /// neues QTO Objekt anfügen
        /// </summary>
        /// <param name="newObject"></param>
        public void addMoItem(callator.mengenObj newObject)
        {
            // Items holding a QTO object keep the default type and value 0, so TotalArea and the
            // area lookups pass over them.
            printBufferItem item = new printBufferItem() { qtoObject = newObject };
            ItemList.Add( item);
        } // addMoItem()


        public void addItem(string name, string unit, double result, solvino.QuantityTypes vType)
        {
            addItem(name, unit, result).vDef = vType;
        }
        // Titel, FormelerWert, FormelText, unit, result
        /// <summary>
        /// eine allgemeine Formel mit Quellcode und Ergebnis ablegen
        /// </summary>
        /// <param name="name"></param>
        /// <param name="formulaSource"></param>
        /// <param name="formula"></param>
        /// <param name="unit"></param>
        /// <param name="result"></param>
        public void addItem(string name, string formulaSource, string formula, string unit, double result)
        {
            printBufferItem item = new printBufferItem()
            {
                name = name,
                formulaResult = formula,
                formulaSource = formulaSource,
                value = result,
                unitStr = unit,
                vDef = solvino.QuantityTypes.Formula
            };
            ItemList.Add(item);
        } // addItem()


        /// <summary>
        /// ermittelt den wert für die Fläche des jeweiligen Index
        /// </summary>
        /// <param name="aInd"></param>
        /// <returns></returns>
        public double getAreaByIndex(int aInd)
        {
            // Index 3, and any index with no match, falls through to the base area; an unknown
            // index therefore yields the base area, not 0.
            printBufferItem indP;
            if (aInd == 1)
            {
                indP = getValueByType(solvino.QuantityTypes.Top);
                if (indP != null)
                    return indP.value;
            }
            else if (aInd == 2)
            {
                double area =0;
                indP = getValueByType(solvino.QuantityTypes.SideOuter);
                if (indP != null)
                    area =  indP.value;
                indP = getValueByType(solvino.QuantityTypes.SideInner);
                if (indP != null)
                    area += indP.value;
                // The lateral area adds left, right and sum perimeters, so a buffer carrying both
                // the sides and their sum counts them twice.
                indP = getValueByType(solvino.QuantityTypes.SideFront);
                if (indP != null)
                    area = area + indP.value;
                return area;
            }

            else if (aInd == 4)
            {
                // When there is no top area, the mean lookup returns null and falls through to the
                // base area.
                indP = getMidValue();
                if (indP != null)
                    return indP.value;
            }
 
            indP = getValueByType(solvino.QuantityTypes.Bottom);
            if (indP != null)
                return indP.value;
            return 0;
        } // getAreaByIndex()


        /// <summary>
        /// mittelt die die Werte aus top un base.
        /// </summary>
        /// <returns></returns>
        public printBufferItem getMidValue()
        {
            printBufferItem vP;

            vP = getValueByType(solvino.QuantityTypes.Top);
            if (vP != null)
            {
                printBufferItem vB;
                vB = getValueByType(solvino.QuantityTypes.Bottom);
                // The mean needs a base item too; e.g. top 12 and base 8 give 10.
                printBufferItem vM = new printBufferItem()
                {
                    value = (vP.value + vB.value)/2.0,
                    name = " (Mittel)",
                    unitStr = vP.unitStr
                };

                return vM;
            }

            return null;
        } // getMidValue()
    } // printBuffer
}
