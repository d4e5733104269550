/*
 * Describes horizons by identifier, meaning and colour, and holds them in a plain list. The colour
 * is kept as a string that _HColor converts to and from System.Drawing.Color.
 */
using System.Collections.Generic;
using System.Drawing;

namespace renriRel
{
    public class QP_Horizons
    {
        private List<QP_Horizon> horizonList = new List<QP_Horizon>();

        public QP_Horizons() : base()
        {
        }

        public List<QP_Horizon> _HorizonList
        {
            get
            {
                return horizonList;
            }
            set
            {
                horizonList = value;
            }
        }
    }
    public class QP_Horizon
    {
        private string identifier = "";

        private string hMeaning = "";

        private string hColor = "";

        public QP_Horizon(string id, string meaning, string color)
        {
            this.identifier = id;
            this.hMeaning = meaning;
            this.hColor = color;
        }

        public string _Identifier
        {
            get
            {
                return identifier;
            }
            set
            {
                identifier = value;
            }
        }
        public string _HMeaning
        {
            get
            {
                return hMeaning;
            }
            set
            {
                hMeaning = value;
            }
        }
        /// <summary>
        /// A leading # marks an ARGB value written as a decimal int, not hex; anything else is
        /// taken as a colour name. The string must be non-empty, because Substring(0, 1) throws on
        /// an empty string.
        /// </summary>
        public Color _HColor
        {
            get
            {
                if (this.hColor.Substring(0, 1) == "#")
                {
                    return Color.FromArgb(int.Parse(this.hColor.Substring(1, this.hColor.Length - 1)));
                }
                else
                {
                    return Color.FromName(this.hColor);
                }
            }
            set
            {
                // Named colours are stored by name, and others as # plus the decimal ToArgb value,
                // which is negative when alpha is 255. For example, opaque ARGB 255, 0, 0, 1 is
                // written as #-16777215, and int.Parse reads it back.
                if (value.IsNamedColor)
                {
                    this.hColor = value.Name;
                }
                else
                {
                    this.hColor = "#" + value.ToArgb().ToString();
                }
            }
        }
    }
}
