/*
 * Describes user-chosen variables for pipes, connections and manholes: each object pairs a
 * free-text description with an enum that says which value it refers to. getTypeName turns this
 * into a type name. For the menge kind, the description is looked up as the description of a
 * QtoTypes member and that member's name is returned. For any other kind, the name of the kind
 * itself is returned. The three subclasses differ only in the enum they use, and each one's
 * ToString returns the description.
 */
using fennoNor;

namespace WeldeLin
{
    public class userVarBase
    {
        public userVArType globalType;
        public string description = "";
        public userVarBase()
        {

        }

        /// <summary>
        /// The base default is the empty string; each subclass overrides it to return an enum
        /// member name instead.
        /// </summary>
        public virtual string getTypeName()
        {
            return "";
        }

    }

    public class userVariablesPipes : userVarBase
    {
        public sewerValues valueType;
        public userVariablesPipes() : base()
        {
        }

        public override string ToString()
        {
            return description;
        }

        public override string getTypeName()
        {
            // For a quantity entry the description must equal the description of a QtoTypes
            // member, because the returned name comes from the member found from it rather than
            // from valueType.
            if (this.valueType == sewerValues.menge)
            {
                var qtTemp = EnumTools.GetENumValueFromDescription<QtoTypes>(this.description);
                return qtTemp.ToString();
            }
            else
            {
                return this.valueType.ToString();
            }
        }

    }

    /// <summary>
    /// analog userVallpipe, but for pipes with no quotation
    /// </summary>

    public class userVariablesConn : userVarBase
    {
        public connValues valueType;
        public userVariablesConn() : base()
        {
        }

        public override string ToString()
        {
            return description;
        }

        public override string getTypeName()
        {
            if (this.valueType == connValues.menge)
            {
                var qtTemp = EnumTools.GetENumValueFromDescription<QtoTypes>(this.description);

                return qtTemp.ToString();
            }
            else
            {
                return this.valueType.ToString();
            }
        }

    }

    /// <summary>
    /// analog userVallpipe, but for manholes
    /// </summary>

    public class userVariablesManholes : userVarBase
    {
        /// <summary>
        /// Unlike the pipe and connection variants, whose valueType starts at its enum's zero
        /// value, manholes start at Schachttiefe.
        /// </summary>
        public manholeValues valueType = manholeValues.Schachttiefe;
        public userVariablesManholes() : base()
        {
        }

        public override string ToString()
        {
            return description;
        }

        public override string getTypeName()
        {
            if (this.valueType == manholeValues.menge)
            {
                var qtTemp = EnumTools.GetENumValueFromDescription<QtoTypes>(this.description);

                return qtTemp.ToString();
            }
            else
            {
                return this.valueType.ToString();
            }
        }

    }
}
