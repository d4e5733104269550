/*
 * Carries the outcome of a volume selection: the chosen construction properties, or a flag for an
 * aborted selection or for nothing selectable. ToolCutOutVolume checks the abort flag first, then
 * the nothing-selectable flag, then the list.
 */
namespace zendaZa.garvotor_bauabschnitte
{
using System.Collections.Generic;
using System.Windows.Forms;



    public class BauabschnittSelectVol_ReturnObject
    {
        /// <summary>
        /// Stays null until it is set.
        /// </summary>
        private List<Bauabschnitt_ConstructionProperty> returnList;

        private bool selectionAbort = false;

        private bool noSelectableElements = false;



        public BauabschnittSelectVol_ReturnObject()
        {
        }



        public List<Bauabschnitt_ConstructionProperty> ReturnList
        {
            get { return this.returnList; }
            set { this.returnList = value; }
        }



        public bool SelectionAbort
        {
            get { return this.selectionAbort; }
            set { this.selectionAbort = value; }
        }



       
        public bool NoSelectableElements
        {
            get { return  this.noSelectableElements; }
            set {  this.noSelectableElements = value; }
        }

    }
}
