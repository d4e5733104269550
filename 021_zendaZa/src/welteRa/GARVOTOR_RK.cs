/*
 * Holds one named criterion of a Kriterientyp, which owns a list of GARVOTOR_RK_Polygon objects
 * and a visibility flag, and defines how it is serialized. Fachkonzept creates and edits these
 * objects. getNextPolyName supplies default polygon names, and getNextPolygon picks the polygon to
 * select after one is deleted. drawMe passes drawing on to each polygon, but only while the object
 * is visible.
 */
using System;
using System.Collections.Generic;

using solsaBex;
using lorlaZa;
using caldero;
using solvino;

using selbeLor;
using System.ComponentModel;

namespace welteRa
{
    /// <summary>
    /// The attributes decide what the property grid shows: name and type are editable, while the
    /// polygon list and the visibility flag are hidden.
    /// </summary>
    public class GARVOTOR_RK : objectIdentityFramework.ObjectWithLongID_BaseClass, SerializationInterface
    {
        public enum Kriterientyp
        {
            Kostenträger = 0,
            frei = 1,
            Abrechnung = 2
        }

        private Kriterientyp typ;
        private string name = "";
        private List <GARVOTOR_RK_Polygon> polygonList = new List<GARVOTOR_RK_Polygon>();
        private bool isVisible=true;


        public GARVOTOR_RK() {}
        public GARVOTOR_RK(string thisName, Kriterientyp thisTyp)
        {
            name = thisName;
            typ = thisTyp;
        }

        #region Attribute
        [Browsable(true)]
        [CategoryAttribute("Identifikation"),
        DisplayName("Name"),
        Description("Name"),
        ReadOnly(false)]
        public string _Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        [CategoryAttribute("Identifikation"),
        DisplayName("Typ"),
        Description("Kriterientyp"),
        ReadOnly(false),
        Browsable(true)]
        public Kriterientyp _Typ
        {
            get
            {
                return typ;
            }
            set
            {
                typ = value;
            }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [CategoryAttribute("Objektdaten")]
        public List<GARVOTOR_RK_Polygon> _PolygonList
        {
            get
            {
                return polygonList;
            }
            set
            {
                polygonList = value;
            }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [CategoryAttribute("Objektdaten")]
        public bool _IsVisible
        {
            get
            {
                return isVisible;
            }
            set
            {
                isVisible = value;
            }
        }

        #endregion

        public override string ToString()
        {
            return _Name;
        }
        
        /// <summary>
        /// Fields are read and written in a fixed order, which must stay the same for existing data
        /// to load. Version 2 writes the same fields as version 1, followed by the base class data,
        /// so version 1 data loads without it. AddEnum returns the value, so typ is reassigned to
        /// pick up what was read.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);
            if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref name);
                typ = (Kriterientyp)cb.AddEnum((int)typ);
                cb.AddGenericObjectList(polygonList);
                cb.AddBool(ref isVisible);

                base.DefineSerializationData(cb);
            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddString(ref name);
                typ = (Kriterientyp)cb.AddEnum((int)typ);
                cb.AddGenericObjectList(polygonList);
                cb.AddBool(ref isVisible);
            }
        }
        /// <summary>
        /// Takes every digit character of each existing polygon name, joins them into one number,
        /// and returns one more than the largest. Example: "Polygon 3" and "Teil 1a2" give 3 and
        /// 12, so the result is "Polygon 13". An empty list gives "Polygon 0", and a list whose
        /// names have no digits gives "Polygon 1".
        /// </summary>
        public string getNextPolyName()
        {
            int nextPolyNumber = 0;
            if (polygonList.Count == 0)
            {
                return "Polygon 0";
            }
            else
            {
                foreach (GARVOTOR_RK_Polygon poli in polygonList)
                {
                    List<int> intElements = new List<int>();
                    string tempPolNumberString = "";
                    foreach (char c in poli._Name)
                    {
                        int cAsInt=0;
                        bool test = int.TryParse(c.ToString(),out cAsInt);
                        if(test)
                        {
                            intElements.Add(cAsInt);
                        }
                    }
                    foreach (int p in intElements)
                    {
                        tempPolNumberString += p.ToString();
                    }
                    if (tempPolNumberString != "" && Convert.ToInt32(tempPolNumberString) > nextPolyNumber)
                    {
                        nextPolyNumber = Convert.ToInt32(tempPolNumberString);
                    }


                }
                nextPolyNumber++;
            }
            return "Polygon " + nextPolyNumber.ToString();
        }

        public void drawMe(localDisplayList GL, bool isTemp)
        {
            // A hidden criterion draws none of its polygons.
            if (isVisible)
            {
                foreach (GARVOTOR_RK_Polygon poli in _PolygonList)
                {
                    poli.drawMe(GL, false);
                }
            }
        }
        /// <summary>
        /// Finds the polygon with == and returns the one after it, else the one before it, else
        /// null. A polygon that is not in the list also gives null.
        /// </summary>
        public GARVOTOR_RK_Polygon getNextPolygon(GARVOTOR_RK_Polygon currentPolygon)
        {
            for (int i = 0; i < polygonList.Count; i++)
            {
                if (polygonList[i] == currentPolygon)
                {
                    if (i + 1 < polygonList.Count)
                    {
                        return polygonList[i+1];
                    }
                    else if (i - 1 >= 0)
                    {
                        return polygonList[i - 1];
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            return null;
        }
    } 
}
