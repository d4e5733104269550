/*
 * Keeps the collection of measure styles, finds a style by ID or by name, and gives each added
 * style a new ID. CheckData guarantees that at least one style exists. AddStyle is the path that
 * keeps IDs unique, because it derives each ID from the current maximum.
 */
using System;
using lorlaZa;
using GeometrieManager;
using solsaBex;
using talneRa;
using System.Collections;
using torvaRel;
using galnono;
using caldero;
using ralvelin;

namespace BralaVel {
    [Serializable()]
    public class CAD_MeasureStyleList : CAD_Data_Base, SerializationInterface, garvotor_interface_transformable {

        public System.Collections.ArrayList ListOfStyles = new System.Collections.ArrayList();

        public CAD_MeasureStyleList() { }

        public override void DefineSerializationData(SerializationCallback cb) {
            cb.HandleVersion(1);
            cb.AddArrayList(ListOfStyles);
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Linear search that returns the first style with a matching ID, or null when none
        /// matches.
        /// </summary>
        public CAD_MeasureStyle GetStyle(int id) {
            CAD_MeasureStyle ret = null;
            foreach (CAD_MeasureStyle item in ListOfStyles) {
                if (item.StyleID == id) {
                    ret = item;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Matches names with String.CompareTo, which compares by culture and is case-sensitive. It
        /// returns the first hit or null.
        /// </summary>
        public CAD_MeasureStyle GetStyle(string name) {
            CAD_MeasureStyle ret = null;
            foreach (CAD_MeasureStyle item in ListOfStyles) {
                if (item.StyleName.CompareTo(name) == 0) {
                    ret = item;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// On an empty list this creates "DEFAULT", which gets ID 1 through AddStyle. If any style
        /// exists, nothing changes.
        /// </summary>
        public void CheckData() {
            if (ListOfStyles.Count < 1) {
                CAD_MeasureStyle NewStyle = new CAD_MeasureStyle();
                NewStyle.StyleName = "DEFAULT";
                AddStyle(NewStyle);
            }
        }

        /// <summary>
        /// Any ID already on the incoming style is overwritten. For example, existing IDs 1 and 4
        /// give the new style 5, and an empty list gives 1. Because the maximum starts at 0,
        /// negative IDs never lower the result.
        /// </summary>
        public void AddStyle(CAD_MeasureStyle newstyle) {
            int highestValue = 0;
            foreach (CAD_MeasureStyle item in ListOfStyles) {
                highestValue = Math.Max(highestValue, item.StyleID);
            }
            highestValue++;
            newstyle.StyleID = highestValue;
            int index = ListOfStyles.Add(newstyle);
        }
    }
}
