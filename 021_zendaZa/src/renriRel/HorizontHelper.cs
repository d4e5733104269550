/*
 * Orders, groups and configures horizons for display. A group keeps a list of horizon names and,
 * from its constructors, one options entry per name. It builds its display text from those names
 * plus the meaning looked up in the shared horizon settings, and it resolves its names against the
 * horizons of the currently selected station. The per-horizon options carry thinning and labeling
 * settings, which are edited in a property grid and stored through the serialization callback. Two
 * comparers order horizons and groups by name, and the easy group serializes names only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using caldero;

namespace renriRel
{
    /// <summary>
    /// Sorts horizons by plain string comparison of their names; a horizon whose name is null makes
    /// Compare throw.
    /// </summary>
    public class HorizonComparer : IComparer<QP_Horizont>
    {
        public int Compare(QP_Horizont x, QP_Horizont y)
        {
            QP_Horizont x1 = (QP_Horizont)x;
            QP_Horizont y1 = (QP_Horizont)y;

            return x1._Horizontname.CompareTo(y1._Horizontname); // Besonders wichtig, da Zahlen sonst im Dropdown falsch sortiert werden. (1,10,2 statt eindeutig 1,2,10 ohne IComparer.)
        }
    }


    public class GARVOTOR_HorizontGroup
    {
        int groupIndex = 0; // nicht sinnvoll, finden aber alle Properties gut.
        /// <summary>
        /// The constructors fill horizontnames and optionList together, one options entry with the
        /// same _Horizontname per name. The setters replace either list on its own without keeping
        /// that pairing.
        /// </summary>
        List<string> horizontnames = new List<string>();
        List<GARVOTOR_HorizontOptions> optionList = new List<GARVOTOR_HorizontOptions>();

        /// <summary>
        /// Starts a group of one name with default options for that name.
        /// </summary>
        public GARVOTOR_HorizontGroup(string name)
        {
            horizontnames.Add(name);
            optionList.Add(new GARVOTOR_HorizontOptions(name));
        }

        /// <summary>
        /// Takes the name from the given options so that name and options agree; the options
        /// instance itself is stored, not a copy.
        /// </summary>
        public GARVOTOR_HorizontGroup(GARVOTOR_HorizontOptions options) 
        {
            horizontnames.Add(options._Horizontname);
            optionList.Add(options);
        }

        /// <summary>
        /// Browsable(false) keeps this list out of the property grid, and ReadOnly marks it as not
        /// editable there.
        /// </summary>
        [DescriptionAttribute("Liste aller Horizontnamen")]
        [CategoryAttribute("Identifikation")]
        [BrowsableAttribute(false)]
        [System.ComponentModel.DisplayName("Namen")]
        [ReadOnly(true)]
        public List<string> _Horizontnames
        {
            get { return horizontnames; }
            set { horizontnames = value; }
        }

        [DescriptionAttribute("Index, der die Gruppe definiert")]
        [CategoryAttribute("Identifikation")]
        [System.ComponentModel.DisplayName("Gruppenindex")]
        [Browsable(false)]
        [ReadOnly(true)]
        public int _GroupIndex
        {
            get { return groupIndex; }
            set { groupIndex = value; }
        }

        [BrowsableAttribute(false)]
        [DescriptionAttribute("Liste aller Horizontoptionen")]
        [ReadOnly(true)]
        [CategoryAttribute("Identifikation")]
        [System.ComponentModel.DisplayName("Optionen")]
        public List<GARVOTOR_HorizontOptions> _OptionList
        {
            get { return optionList; }
            set { optionList = value; }
        }


        //******************************************************
        /// <summary>
        /// Override der Standard-ToString-Methode für die bessere Übersicht des Endnutzers.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // An empty name list returns this empty string.
            string groupName = "";

            // Only groups of two or more names get the prefix.
            if(horizontnames.Count > 1)
            {
                groupName = "Gruppe: ";
            }

            foreach(string name in horizontnames)
            {
                // For a single name the text is the name, plus " - " and the meaning when the
                // shared horizon settings list one; a name without a meaning stays bare.
                if(horizontnames.Count == 1)
                {
                    groupName = name;

                    string meaning = getHorizonMeaning(name);

                    if (meaning != "")
                    {
                        groupName += " - " + meaning;
                    }
                }
                else
                {
                    // Several names are joined with "/", so ["1","2","3"] gives "Gruppe: 1/2/3".
                    groupName += name;
                
                    // The last-entry test compares values, so an earlier name equal to the final
                    // one gets no slash after it: ["3","2","3"] gives "Gruppe: 32/3".
                    if(name != horizontnames[horizontnames.Count - 1])
                    {
                        groupName += "/";
                    }
                }

            }

            return groupName;
        }


        //**********************************************************
        /// <summary>
        /// Sucht den Horizonttypen aus der Fachkonzepteinstellungsliste für Horizonte anhand des Namens. (Horizontname -> Horizonttyp)
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string getHorizonMeaning(string name)
        {
            // Linear scan of the global horizon settings. The first entry whose _Identifier equals
            // the name wins, and no match yields "", which ToString treats as no meaning.
            foreach(QP_Horizon h in Fachkonzept._Instance.currentHorizonSettings._HorizonList)
            {
                if(h._Identifier == name)
                {
                    return h._HMeaning;
                }
            }

            return "";
        }


        //**********************************************************
        /// <summary>
        /// Sucht die Horizontoption eines Horizonts anhand des Namens.
        /// </summary>
        /// <param name="horizonName"></param>
        /// <returns></returns>
        public GARVOTOR_HorizontOptions getOptionsByHorizonName(string horizonName)
        {
            // Returns the first options entry with an exactly equal name, or null when the group
            // has none, so callers must handle null.
            foreach(GARVOTOR_HorizontOptions option in optionList)
            {
                if(option._Horizontname == horizonName)
                {
                    return option;
                }
            }

            return null;
        }


        //**********************************************************
        /// <summary>
        /// Methode erstellt eine Liste der Horizonte anhand der ausgewählten Station durch Übereinstimmung des Horizontnamen der vom Endanwender ausgewählt wurde,
        /// mit der HorizontList der ausgewählten Station.
        /// </summary>
        /// <returns></returns>
        public List<QP_Horizont> getHorizonListOfSelectedStation()
        {
            List<QP_Horizont> selectedHorizonList = new List<QP_Horizont>();
            // Result order follows the group's names first and the station's list second. Every
            // station horizon with a matching name is added, so a name that appears twice in the
            // station list gives two entries, and a name the station lacks adds nothing. Requires
            // Fachkonzept._Instance.selectedStation to be set.
            foreach (string name in horizontnames)
            {
                foreach (QP_Horizont h in Fachkonzept._Instance.selectedStation._HorizontList)
                {
                   if(h._Horizontname == name)
                   {
                       selectedHorizonList.Add(h);
                   }
                }
            }

            return selectedHorizonList;
        }

    } // End of class GARVOTOR_HorizontGroup




    public class GARVOTOR_HorizontOptions : SerializationInterface
    {
        /// <summary>
        /// The Description texts are what EnumStringConverter on _PointThinning uses as display
        /// labels.
        /// </summary>
        public enum thinningType // muss öffentlich sein.
        {
            [Description("maximale Punktzahl bei Verziehung")]
            maximale_Punktzahl_bei_Verziehung,
            [Description("Beschriften von Punkten")]
            Beschriften_von_Punkten,
            [Description("keinen")]
            keinen
        };


        /// <summary>
        /// Not initialized, so it defaults to the enum's first member,
        /// maximale_Punktzahl_bei_Verziehung.
        /// </summary>
        thinningType pointThinning;
        int each_XPoint = 0;
        string horizontname = "";
        /// <summary>
        /// Defaults: at most 10 labeled points, each_XPoint 0, and both label lines and labels
        /// shown.
        /// </summary>
        int maxPoints = 10;
        bool showLabelLines = true; 
        bool showLabel = true;

        public GARVOTOR_HorizontOptions() {}
        public GARVOTOR_HorizontOptions(string name)
        {
            horizontname = name;
        }

        [BrowsableAttribute(false)]
        [ReadOnly(true)]
        [DescriptionAttribute("Horizontname")]
        [CategoryAttribute("Identifikation")]
        [System.ComponentModel.DisplayName("Horizontname")]
        public string _Horizontname
        {
            get { return horizontname; }
            set { horizontname = value; }
        }

        [System.ComponentModel.DisplayName("Ausdünnungsmethode")]
        [ReadOnly(false)]
        [Browsable(true)]
        [DescriptionAttribute("Methode, die bestimmt welche Punkte beschriftet werden sollen.")]
        [CategoryAttribute("Querprofil")]
        [TypeConverter(typeof(torvaRel.EnumStringConverter))]
        public thinningType _PointThinning
        {
            get { return pointThinning; }
            set { pointThinning = value; }
        }


        [System.ComponentModel.DisplayName("max. Verziehungspunktzahl")]
        [ReadOnly(false)]
        [Browsable(true)]
        [DescriptionAttribute("Bei entsprechender Ausdünnungsmethode: maximale Punktzahl, die bei Verziehung beschriftet werden.")]
        [CategoryAttribute("Querprofil")]
        public int _MaxPoints
        {
            get { return maxPoints; }
            set { maxPoints = value; }
        }


        [System.ComponentModel.DisplayName("x-ter Punkt")]
        [Browsable(true)]
        [ReadOnly(false)]
        [CategoryAttribute("Querprofil")]
        [DescriptionAttribute("Bei entsprechender Ausdünnungsmethode: nur jeden x-ten Punkt beschriften.")]
        public int _Each_XPoint
        {
            get { return each_XPoint; }
            set { each_XPoint = value; }
        }


        [System.ComponentModel.DisplayName("senkrechte Linie")]
        [ReadOnly(false)]
        [Browsable(true)]
        [TypeConverter(typeof(torvaRel.BooleanconverterDE))]
        [CategoryAttribute("Querprofil")]
        [DescriptionAttribute("Sollen die Beschriftungslinien gezeichnet werden?")]
        public bool _ShowLabelLines
        {
            get { return showLabelLines; }
            set { showLabelLines = value; }
        }

        /// <summary>
        /// Hidden from the property grid, so _ShowLabel can only be changed from code.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(false)]
        [System.ComponentModel.DisplayName("Beschriftung")]
        [CategoryAttribute("Querprofil")]
        [DescriptionAttribute("Sollen die Beschriftung gezeichnet werden?")]
        public bool _ShowLabel
        {
            get { return showLabel; }
            set { showLabel = value; }
        }


        #region "Serialization"

            //******************************************************
            /// <summary>
            /// Serialization / Deserialization der Horizontoptions.
            /// </summary>
            /// <param name="cb"></param>
            public void DefineSerializationData(SerializationCallback cb)
            {
                // The same method writes and reads, so the sequence of calls is the stored layout.
                // Reordering or inserting calls would misalign data written with version 1.
                cb.HandleVersion(1);

                cb.AddString(ref horizontname);

                // The enum travels as its int value and is cast back, so reordering the members of
                // thinningType would change how stored values map.
                pointThinning = (thinningType)cb.AddEnum((int)pointThinning);
                cb.AddInt(ref maxPoints);
                cb.AddInt(ref each_XPoint);

                cb.AddBool(ref showLabelLines);
                cb.AddBool(ref showLabel);
            }

        #endregion

    } // End of class GARVOTOR_HorizontOptions




    public class HorizonGroupComparer : IComparer<GARVOTOR_HorizontGroup>
    {
        /// <summary>
        /// Orders groups only by their first name; a group with an empty _Horizontnames list makes
        /// the index throw ArgumentOutOfRangeException.
        /// </summary>
        public int Compare(GARVOTOR_HorizontGroup x, GARVOTOR_HorizontGroup y)
        {
            GARVOTOR_HorizontGroup x1 = (GARVOTOR_HorizontGroup)x;
            GARVOTOR_HorizontGroup y1 = (GARVOTOR_HorizontGroup)y;

            return x1._Horizontnames[0].CompareTo(y1._Horizontnames[0]); // Besonders wichtig, da Zahlen sonst im Dropdown falsch sortiert werden. (1,10,2 statt eindeutig 1,2,10 ohne IComparer.)
        }
    }


    /// <summary>
    /// Holds only horizon names, without options, so serializing it stores group membership alone.
    /// </summary>
    public class GARVOTOR_easyHorizontGroup : SerializationInterface
    {
        public List<string> _Horizontnames = new List<string>();

        #region "Serialization"

            //******************************************************
            /// <summary>
            /// Serialization der Klasse.
            /// </summary>
            /// <param name="cb"></param>
            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);

                // After the version, the name list is the only stored content.
                cb.AddGenericValueListString(ref _Horizontnames);
            }

        #endregion

    } // End of class GARVOTOR_easyHorizontGroup
}
