/*
 * Represents a named group of terrain models in the model tree, where its name is also the node
 * display name. Serialization writes a version 1 marker with no fields of its own and then the
 * base class data. For the property grid it hands out a fresh PropertyData, which copies the
 * group's name when built and writes it back to the group only in SaveChanges.
 */
using torvaRel;
using solsaBex;
using lorlaZa;
using caldero;
using System.ComponentModel;

namespace bridaVik.DataStructures
{
    public class dgmGroupData : CommonGroupData, SerializationInterface, isl_interface_property, garvotor_interface_node_displayname, garvotor_interface_node_iconname
    {
        public dgmGroupData()
        {
        }

        public dgmGroupData(string bezeichnung)
                                    : base(bezeichnung)
        {
        }

        public string GetNodeDisplayName()
        {
            return Name;
        }

        #region caldero.SerializationInterface Member

        /// <summary>
        /// Serialisierung der Daten
        /// </summary>
        /// <param name="cb">Objekt zur Verwaltung der Serialisierung</param>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Version 1 writes no fields of this class, so only the base class data follows in the
            // stream.
            cb.HandleVersion(1);
            switch (cb.SerializationVersion)
            {
                case 1:
                    break;
            }

            base.DefineSerializationData(cb);
        }

        #endregion

        [DefaultProperty("")]
        public class PropertyData : graphicInteractivePropertyDataBase
        {
            private dgmGroupData CurrentDgmGroupData;
            public string _name;
            private int _anzahl;

            public PropertyData(dgmGroupData dgmGroupData)
            {
                CurrentDgmGroupData = dgmGroupData;
                // The name is copied here, so a change to this object reaches the group only when
                // SaveChanges runs.
                _name = CurrentDgmGroupData.Name;
            }

            [ReadOnly(true)]
            [Description("der Name des DGM")]
            [Category("Identifikation")]
            [DisplayName("Bezeichnung")]
            public new string Name
            {
                // Marked read-only for the grid, so in the grid this value normally stays the
                // copied name.
                get { return this._name; }
                set { _name = value; }
            }

            [DisplayName("Anzahl")]
            [Category("Identifikation")]
            [Description("Anzahl der gruppierten DGM")]
            [ReadOnly(true)]
            int Anzahl
            {
                get { return this._anzahl; }
                set { _anzahl = value; }
            }

            public override void SaveChanges()
            {
                CurrentDgmGroupData.Name = _name;
            }
        }

        public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            // Each call builds a new PropertyData, so the grid always starts from the group's
            // current name.
            return graphicInteractivePropertyData.Create(new PropertyData(this));
        }
    }
}
