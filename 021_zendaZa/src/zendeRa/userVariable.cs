/*
 * A named numeric variable of a profile macro with a type tag, serializable in two layouts and
 * copyable.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;

namespace zendeRa
{
    public class userVariable : caldero.SerializationInterface
    {
        #region variablen

        public enum variableTyp { Auftritt_Bord, Auftritt_Absenker, sonstige, Feldtyp};
        private const int serializationVersion = 2;
        private string name;
        private double value = 0;
        private variableTyp typ = variableTyp.sonstige;

        public garvotorProfileMacro _myParent = null;
        #endregion

        #region konstruktoren
        /// <summary>
        /// Leaves _myParent null; only the other constructor links a parent.
        /// </summary>
        public userVariable()
        {
        }

        public userVariable( garvotorProfileMacro parentObject)
        {
            _myParent = parentObject;
        }
        #endregion


        #region serialisierung
        /// <summary>
        /// Layout 2 stores name, value and type in that order; layout 1 has no type, so variables
        /// read from it keep the default sonstige.
        /// </summary>
        public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(serializationVersion);

            if ( cb.SerializationVersion == 2)
            {
                cb.AddString(ref name);
                cb.AddDouble(ref value);
                typ = (variableTyp)cb.AddEnum((int)typ);
                return;
            }

            if (cb.SerializationVersion == 1)
            {
                cb.AddString(ref name);
                cb.AddDouble( ref value);
                return;
            }

        }
        #endregion

        #region properties
        [CategoryAttribute("Variable"), DescriptionAttribute("Name der Variable"),DisplayName("Name"),
        ReadOnly(false), Browsable(true)]
        public string _Name
        {
            get { return name; }
            set { name = value; }
        }
        [CategoryAttribute("Variable"), DescriptionAttribute("Wert der Variable"), DisplayName("Wert"),
        ReadOnly(false), Browsable(true)]
        public double _Value
        {
            get { return value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Hidden and read-only in the property grid, so the type changes only from code or stored
        /// data.
        /// </summary>
        [CategoryAttribute("Variable"), DescriptionAttribute("Typ der Variable"), DisplayName("Typ"),
        ReadOnly(true), Browsable(false)]
        public variableTyp _Typ
        {
            get { return typ; }
            set { typ = value; }
        }
        #endregion

        #region methods
        public userVariable CreateCopy()
        {
            // Copies name, type and value only; the copy starts with a null _myParent.
            userVariable neuesElement = new userVariable() { name = this.name, typ = this.typ, value = this.value };
            return neuesElement;
        }

        /// <summary>
        /// Returns null when no name has been set, since name has no initializer.
        /// </summary>
        public override string ToString()
        {
            return name;
        }

        #endregion
    }
}
