/*
 * Holds the settings of one horizon slot (name, type, colour, visibility flags, KZ and DGM name),
 * with a method that copies it field by field and a display string built from KZ and name.
 */
using zendeRa;
using static zendeRa.lineSegment;
using System.Drawing;

namespace TallaZo
{

    public class globalHorizonTemplate
    {
        /// <summary>
        /// Not copied by CreateCopy, so every copy starts with this false.
        /// </summary>
        private bool inUse = false;
        private string horizonName = "";
        private GARVOTOR_horizonType type = GARVOTOR_horizonType.unbestimmt;
        private Color horizonColor = Color.Black;
        private bool isVisible = true;
        private bool visibleGlobal = true;
        /// <summary>
        /// Starts at 10, so a template whose KZ is never set shows 10 in ToString.
        /// </summary>
        private int kz = 10;
        private string dgmName = "";

        public globalHorizonTemplate()
        {
        }

        /// <summary>
        /// Returns a new object with the fields copied one by one; Color is a struct and strings
        /// are immutable, so later changes to the copy's properties leave the original untouched.
        /// </summary>
        public globalHorizonTemplate CreateCopy()
        {
            globalHorizonTemplate copyToReturn = new globalHorizonTemplate()
            {
                horizonName = this.horizonName,
                type = this.type,
                isVisible = this.isVisible,
                visibleGlobal = this.visibleGlobal,
                horizonColor = this.horizonColor,
                kz = this.kz,
                dgmName = this.dgmName
            };

            return copyToReturn;
        }

        public string _DgmName 
        {
            get { return dgmName; }
            set { dgmName = value; }
        }

        public int _KZ
        {
            get { return kz; }
            set { kz = value; }
        }


        public bool _visibleGlobal
        {
            get { return visibleGlobal; }
            set { visibleGlobal = value; }
        }

        public bool _inUse
        {
            get { return inUse; }
            set { inUse = value; }
        }


        public bool _visible
        {
            get { return isVisible; }
            set { isVisible = value; }
        }

        public Color _color
        {
            get { return horizonColor; }
            set { horizonColor = value; }
        }

        public GARVOTOR_horizonType _Type
        {
            get { return type; }
            set { type = value; }
        }

        public string _horizonName
        {
            get { return horizonName; }
            set { horizonName = value; }
        }

        /// <summary>
        /// Puts the KZ before a non-empty name: KZ 12 with the name Kies gives "12: Kies", while an
        /// empty name gives just "12".
        /// </summary>
        public override string ToString()
        {
            if (horizonName != "")
            {
                return kz.ToString() + ": " + horizonName;
            }
            else
            {
                return kz.ToString();
            }
        }
        

    }
}
