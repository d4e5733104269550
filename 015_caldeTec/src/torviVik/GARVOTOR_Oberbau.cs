/*
 * Models a layered build-up: an ordered list of GARVOTOR_Schicht layers plus a name, Guid, Sparte,
 * object type, width and length, exposed to a property grid and to the
 * garvotor_interface_oberbauten3D_oberbau callers. The Sparte and InternalType setters keep each
 * other, and the layers' own types, in step, and refresh the grid when this object is the selected
 * one. PropertyData is an editable snapshot of name, Sparte and type whose SaveChanges writes back
 * through those same setters. DefineSerializationData reads and writes format versions 1 to 4 and
 * migrates old constants on read. The remaining methods sum layer thicknesses, reorder or navigate
 * layers, and forward interface calls to these members.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using solsaBex;
using lorlaZa;
using caldero;

namespace torviVik
{
    public class GARVOTOR_Oberbau : SerializationInterface, isl_interface_property, garvotor_interface_node_iconname, garvotor_interface_oberbauten3D_oberbau
    {
        /// <summary>
        /// Members are matched to HB_ObjectType by name text in ExtraRohbauTyp, not by number, so
        /// each name here must equal an HB_ObjectType member name to have any effect.
        /// </summary>
        public enum ExtraRohbauTypDef
        {
            Stütze = 0,
            Sturz = 1,
        }
        /// <summary>
        /// Matched to HB_ObjectType by name text in RohbauTyp, not by numeric value; a name with no
        /// HB_ObjectType counterpart is never produced by the getter and is ignored by the setter.
        /// </summary>
        public enum RohbauTypDef
        {
            Wand = 0,
            Decke = 1,
            Bodenplatte = 2,
            Putz = 3,
            Bodenbelag = 4,
        }
        #region Properties
        /// <summary>
        /// Set to a fresh Guid by the parameterless constructor, which the named constructor also
        /// chains to; createCopy and serialization versions 2 to 4 overwrite it.
        /// </summary>
        protected Guid myID;
		protected string name = "";
		/// <summary>
		/// Starts at 3.0 and changes only through the setter, createCopy or version 4
		/// serialization.
		/// </summary>
		protected double breite = 3.0;
        protected garvotor_interface_oberbauten3D_Definition.Sparte sparte;
        protected garvotor_interface_oberbauten3D_Definition.HB_ObjectType internalType;
        /// <summary>
        /// gibt ausschliesslich die größte Breite der Bezugsschicht wieder !!
        /// </summary>
        [Browsable(true)]
        [Category("Definition")]
        [ReadOnly(true)]
        [Description("Oberste Schichtbreite")]
        [DisplayName("Breite")]
        public double Breite {
			// Returns the stored field as is; nothing in this class derives it from the layers.
			get {
				return breite;
			}
			set {
				 breite = value;
			}
		}
		protected double laenge;
		/// <summary>
		/// Order is meaningful: getNextSchicht, IsFirstLayer, IsLastLayer and
		/// MoveLayerByIndexOffset all work on list positions.
		/// </summary>
		protected List<GARVOTOR_Schicht> schichtenList = new List<GARVOTOR_Schicht>();

        #endregion
        public GARVOTOR_Oberbau()
        {
            myID = Guid.NewGuid();
        }

        /// <summary>
        /// ACHTUNG Legacybase : obsolete ?
        /// </summary>
        /// <param name="thisName"></param>
		public GARVOTOR_Oberbau(string thisName, garvotor_interface_oberbauten3D_Definition.Sparte branch = garvotor_interface_oberbauten3D_Definition.Sparte.SONSTIGE, garvotor_interface_oberbauten3D_Definition.HB_ObjectType type = garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Wand) : this()
        {
			// Fields are assigned directly, so the Sparte and InternalType setters' side effects
			// (layer retyping, sparte reset, grid refresh) do not run here.
			name = thisName;
			sparte = branch;
            internalType = type;
           
		}
        
        #region properties
        [ReadOnly(true)]
        [Browsable(false)]
        [Description("Guid")]
        [Category("Definition")]
        [DisplayName("ID")]
         public Guid ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }
        [Category("Definition")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Description("Name")]
        [DisplayName("Name")]
        public string Name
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
        
        /// <summary>
        /// gibt ausschliesslich die größte Breite der Bezugsschicht wieder !!
        /// </summary>
        public double IF_GetBreite()
        {
            return this.Breite;
        }


        /// <summary>
        /// ACHTUNG : gibt ausschliesslich die größte Länge der Bezugsschicht wieder !!
        /// </summary>
        [Browsable(false)]
        [Category("Definition")]
        [ReadOnly(true)]
        [Description("Oberste Schichtlänge")]
        [DisplayName("Länge")]
        public double Laenge
        {
            get
            {
                return laenge;
            }
            set
            {
                laenge = value;
            }
        }
        [Browsable(false)]
        [Category("Definition")]
        [ReadOnly(true)]
        public List<GARVOTOR_Schicht> SchichtenList
        {
            get
            {
                return schichtenList;
            }
            set
            {
                schichtenList = value;
            }
        }
        #region Sparte Sparte
        [Browsable(true)]
        [Category("Definition")]
        [ReadOnly(false)]
        [Description("Sparte")]
        [DisplayName("Sparte")]
        public garvotor_interface_oberbauten3D_Definition.Sparte Sparte
        {
            get
            {
                return sparte;
            }
            set
            {
               
                // Layers are retyped only on an actual change; setting the same Sparte leaves
                // internalType and the layers untouched.
                if ( value != sparte )
                {
                    sparte = value;
                    // Conversion is by numeric value, so the Sparte member with value n selects
                    // the HB_ObjectType and SchichtTyp members with value n, whatever their names.
                    internalType = (garvotor_interface_oberbauten3D_Definition.HB_ObjectType)value;
                    foreach ( GARVOTOR_Schicht schicht in schichtenList )
                    {
                        schicht._InternalTyp = (garvotor_interface_oberbauten3D_Definition.SchichtTyp)value;
                    }
                }
                // Runs even when the value did not change, so assigning the current Sparte still
                // refreshes the grid for the selected object.
                if (this == Fachkonzept._Instance.GetSelectedObject())
                {
                    Fachkonzept._Instance.setPropertyGrid(this);
                }
            }
        }
        #endregion
        #region Typ InternalType
        [Browsable(false)]
        [Category("Definition")]
        [ReadOnly(false)]
        [Description("Makrotyp")]
        [DisplayName("Typ")]
        public garvotor_interface_oberbauten3D_Definition.HB_ObjectType InternalType
        {
            get
            {
                return internalType;
            }
            set
            {
                // Overwrites sparte on every assignment: Hochbau gives HOCHBAU, any other type
                // gives SONSTIGE. A previously chosen Sparte is lost unless restored afterwards,
                // as createCopy and SaveChanges do. Unlike the Sparte setter, this does not retype
                // the layers.
                if ( value == garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Hochbau )
                {
                    sparte = garvotor_interface_oberbauten3D_Definition.Sparte.HOCHBAU;
                }
                else
                   { 
                    sparte = garvotor_interface_oberbauten3D_Definition.Sparte.SONSTIGE;
                }
                internalType = value;
               
                if ( this == Fachkonzept._Instance.GetSelectedObject() )
                {
                    Fachkonzept._Instance.setPropertyGrid(this);
                }
            }
        }
        #endregion
        #region Typ RohbauTyp
        [DisplayName("Typ")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Description("Makrotyp")]
        [Category("Definition")]
        public RohbauTypDef RohbauTyp
        {
            get
            {
                // Compares enum names, not numbers; for example an internalType whose name is
                // Decke yields RohbauTypDef.Decke. Any internalType without a matching name falls
                // back to Wand.
                foreach ( RohbauTypDef item in Enum.GetValues(typeof(RohbauTypDef)) )
                {
                    if ( item.ToString() == internalType.ToString() )
                    {
                        return item;
                    }
                }
                return RohbauTypDef.Wand;
               
            }
            set
            {
                // Assigns the HB_ObjectType whose name equals the chosen value; if none matches,
                // internalType stays as it was. sparte is not touched and no grid refresh happens.
                foreach ( garvotor_interface_oberbauten3D_Definition.HB_ObjectType item in Enum.GetValues(typeof(garvotor_interface_oberbauten3D_Definition.HB_ObjectType)) )
                {
                    if ( item.ToString() == value.ToString() )
                    {
                        internalType = item;
                    }
                }             
            }
        } 
        #endregion


        #region Typ ExtraRohbauTyp

        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Definition")]
        [Description("Makrotyp")]
        [DisplayName("Typ")]
        public ExtraRohbauTypDef ExtraRohbauTyp
        {
            get
            {
                // Same name matching as RohbauTyp, with Stütze as the fallback when internalType's
                // name is neither Stütze nor Sturz.
                foreach (ExtraRohbauTypDef item in Enum.GetValues(typeof(ExtraRohbauTypDef)))
                {
                    if (item.ToString() == internalType.ToString())
                    {
                        return item;
                    }
                }
                return ExtraRohbauTypDef.Stütze;
            }
            set
            {
                // Name match as in RohbauTyp; an unmatched value leaves internalType unchanged.
                foreach (garvotor_interface_oberbauten3D_Definition.HB_ObjectType item in Enum.GetValues(typeof(garvotor_interface_oberbauten3D_Definition.HB_ObjectType)))
                {
                    if (item.ToString() == value.ToString())
                    {
                        internalType = item;
                    }
                }
            }
        }

        #endregion

        #endregion



        #region isl_interface_property
        public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            // The info argument is not used; every call builds a new snapshot of the current
            // values.
            return graphicInteractivePropertyData.Create(new PropertyData(this));
        }

        [DefaultProperty("")]
        public class PropertyData : graphicInteractivePropertyDataBase
		{
            /// <summary>
            /// Edits are held in these fields and reach the wrapped object only when SaveChanges
            /// runs.
            /// </summary>
            public string _name;
            public garvotor_interface_oberbauten3D_Definition.Sparte _sparte;
            public garvotor_interface_oberbauten3D_Definition.HB_ObjectType _typ;

            GARVOTOR_Oberbau internalObject;
            
            /// <summary>
            /// Copies name, Sparte and type once at construction; later changes to the wrapped
            /// object are not reflected in the snapshot.
            /// </summary>
            public PropertyData(GARVOTOR_Oberbau obj) : base()
            {
                internalObject = obj;
                //Wert zuweisen      
                Name = internalObject.Name;
                Sparte = internalObject.Sparte;
                Typ = internalObject.InternalType;
                
            }

            [DisplayName("Bezeichnung")]
            [Category("Identifikation")]
            [Description("der Name des Objektes")]
            public string Name
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                }
            }

            [DisplayName("Sparte")]
            [Category("Identifikation")]
            [Description("Sparte")]
            public garvotor_interface_oberbauten3D_Definition.Sparte Sparte
            {
                get
                {
                    return _sparte;
                }
                set
                {
                    _sparte = value;
                }
            }

            [DisplayName("Typ")]
            [Description("Makrotyp")]
            [Category("Identifikation")]
            public garvotor_interface_oberbauten3D_Definition.HB_ObjectType Typ
            {
                get
                {
                    return _typ;
                }
                set
                {
                    _typ = value;
                }
            }

            /// <summary>
            /// Order of the write-back matters; see the steps below.
            /// </summary>
            public override void SaveChanges()
            {
                //Wert zurückschreiben
                internalObject.Name = _name;
                // If the Sparte differs, this also retypes every layer and sets internalType from
                // the Sparte by number; the next line then replaces that type.
                internalObject.Sparte = _sparte;
                // The InternalType setter resets sparte to HOCHBAU or SONSTIGE, overwriting the
                // value just written.
                internalObject.InternalType = _typ;
                // Writes the field directly to restore the edited Sparte without running the
                // setter's layer retyping again.
                internalObject.sparte = _sparte;
               
            }
        }
        /// <summary>
        /// Ändert den Index der uebergebenen Schicht in die richtung von schichtenList in der Reihenfolge um den
        /// indexversatz nach vorne ( negatives indexoffset ) oder hinten ( positives indexoffset ) jeweils in der schichtenList
        /// </summary>
        /// <returns></returns>
        public bool MoveLayerByIndexOffset(GARVOTOR_Schicht schicht , int indexoffset)
        {
            // The layer is located with ==; a layer not in the list gives -1 and the method
            // returns false.
            int index = schichtenList.FindIndex(x => x==schicht );

            if ( index >= 0 )
            {                
                // Example with four layers: index 1 and offset 2 give 3, which is below Count 4,
                // so the layer moves to the end; index 0 with offset -1 gives -1 and returns
                // false. An offset of 0 removes and reinserts in place and returns true.
                int newposidx = index + indexoffset;
                if( newposidx >= 0)
                {
                    if( newposidx < this.schichtenList.Count )
                    {
                        // Removing first shortens the list, so the Insert at newposidx places the
                        // layer at exactly that final index; newposidx never exceeds the shortened
                        // Count.
                        this.schichtenList.RemoveAt(index);
                        this.schichtenList.Insert(newposidx, schicht);
                        return true;
                    }
             
                }                         
            }            
            return false;
        }
        public bool IsFirstLayer( GARVOTOR_Schicht schicht )
        {
            // First() throws InvalidOperationException when the list is empty.
            return this.schichtenList.First() == schicht;
        }
        public bool IsLastLayer( GARVOTOR_Schicht schicht )
        {
            // Last() also throws InvalidOperationException on an empty list.
            return this.schichtenList.Last() == schicht;
        }
        #endregion


        #region garvotor_interface_node_iconname
        public string GetNodeIconName()
        {
            string result = "Oberbau";

            return result;
        }
        #endregion

        

        #region Serialization
        public virtual void DefineSerializationData(SerializationCallback cb)
       {
			// HandleVersion is called with 4, and the branches below follow
			// cb.SerializationVersion, so this one method serves both reading and writing.
			cb.HandleVersion( 4);
            // Captured before the branches so that the migration below is keyed to the version
            // being handled.
            int version_pre = cb.SerializationVersion;
            // The field order must stay identical for reading and writing; each older version's
            // fields are a prefix of this list.
            if ( cb.SerializationVersion == 4 )
            {
                cb.AddString(ref name);
                cb.AddGenericObjectList(schichtenList);
                myID = cb.AddGUID(myID);
                sparte = (garvotor_interface_oberbauten3D_Definition.Sparte)cb.AddEnum((int)sparte);
                internalType = (garvotor_interface_oberbauten3D_Definition.HB_ObjectType)cb.AddEnum((int)internalType);
                cb.AddDouble(ref breite);
                cb.AddDouble(ref laenge);
            }
            else
            {   
                // Versions 1 and 2 do not store sparte or internalType, and version 1 does not
                // store the ID either, so those keep whatever values they held before the call.
                if ( cb.SerializationVersion == 3 )
                {
                    cb.AddString(ref name);
                    cb.AddGenericObjectList(schichtenList);
                    myID = cb.AddGUID(myID);
                    sparte = (garvotor_interface_oberbauten3D_Definition.Sparte)cb.AddEnum((int)sparte);
                    internalType = (garvotor_interface_oberbauten3D_Definition.HB_ObjectType)cb.AddEnum((int)internalType);
                }
                else
                   if ( cb.SerializationVersion == 2 )
                {
                    // Version 2 adds only the Guid to the version 1 fields.
                    cb.AddString(ref name);
                    cb.AddGenericObjectList(schichtenList);
                    myID = cb.AddGUID(myID);   
                }
                else
                   if ( cb.SerializationVersion == 1)
                {
                    cb.AddString(ref name);
                    cb.AddGenericObjectList(schichtenList);         
                }

                // Runs for every read below version 4, including a version outside 1 to 4, for
                // which nothing was read. Old constants are remapped: Sparte STUETZE becomes
                // SONSTIGE and type Stütze becomes Sturz.
                if (cb.IsReadMode() && version_pre < 4)
                {                    
                    //Sparten-Migration der alten Konstanten
                    if(sparte == garvotor_interface_oberbauten3D_Definition.Sparte.STUETZE)
                    {
                        sparte = garvotor_interface_oberbauten3D_Definition.Sparte.SONSTIGE;
                    }
                    //Typen Migration der alten Konstanten
                    if (internalType == garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Stütze)
                    {
                        internalType = garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Sturz;
                    }
                }
            }
        }
        /// <summary>
        /// The copy keeps the same ID as the source, so both objects share one Guid.
        /// </summary>
        public GARVOTOR_Oberbau createCopy()
        {
            GARVOTOR_Oberbau copy = new GARVOTOR_Oberbau();
            copy.ID = ID;
            copy.Name = Name;
            copy.Breite = Breite;
            copy.Laenge = Laenge;
            // Sparte is set before InternalType, and the InternalType setter then overwrites
            // sparte from the type, so sparte is restored afterwards. The layers are added
            // afterwards, so the Sparte setter does not retype the copied layers.
            copy.Sparte = Sparte;
            copy.InternalType = InternalType;
            copy.sparte = sparte;
            
            foreach ( GARVOTOR_Schicht schicht in SchichtenList )
            {
                // Each layer is copied with its own CreateCopy, so the new structure does not
                // share layer objects with the source.
                GARVOTOR_Schicht copy_schicht = schicht.CreateCopy();
                copy.SchichtenList.Add(copy_schicht);
            }
            return copy;
        }

        #endregion Serialization
		public void RemoveAllPositions()
        {
            // Delegates to every layer; an empty list does nothing.
            this.schichtenList.ForEach((schicht) =>
            {
                schicht.ClearPositionList() ;
            });
		}
		public override string ToString()
		{
			return name;
		}

        /// <summary>
        /// gibt die schicht in der Liste nach der übergebenen Schicht zurück
        /// bzw bei der letzten Schicht die vorige
        /// wenn keine vorangehende Schicht mehr existiert wird null zurückgegeben
        /// </summary>
        /// <param name="currentSchicht"></param>
        /// <returns></returns>
        public GARVOTOR_Schicht getNextSchicht(GARVOTOR_Schicht currentSchicht)
        {
            // Example with layers [A, B, C]: A gives B, B gives C, C gives B; a list holding only
            // A gives null, as does a layer not in the list.
            for (int i = 0; i < this.schichtenList.Count; i++)
            {
                GARVOTOR_Schicht schicht = schichtenList[i];
                if (schicht == currentSchicht)
                {
                    if((i+1) < schichtenList.Count)
                    {
                        return schichtenList[i + 1];
                    }
                    else
                    {
                        // The last layer falls back to its predecessor; only a lone layer has
                        // none.
                        if((i-1) >= 0)
                        {
                            return schichtenList[i - 1];
                        } else { return null; }
                        
                    }
                }
            }

            return null;           
        }

        /// <summary>
        /// gibt die Dicke des Oberbaues ohne den Frostschutz extra zu berücksichtigen zurück
        /// </summary>
        /// <returns></returns>
        public double GetThicknessWithoutAntiFreeze()
        {
           
            double result = 0.0;

            foreach (GARVOTOR_Schicht schicht in this.schichtenList)
            {
                // Layers typed Frostschutz_extra are skipped; for example, thicknesses 40, 80 and
                // 200 with the 200 typed Frostschutz_extra give 120, whereas GetDicke gives 320.
                if(schicht._InternalTyp != garvotor_interface_oberbauten3D_Definition.SchichtTyp.Frostschutz_extra) 
                {
                    result += schicht._Dicke;
                }                
            }

            return result;
        }
        /// <summary>
        /// gibt die Dicke des Oberbaues zurück
        /// </summary>
        /// <returns>Dicke der Schichten summiert in mm</returns>
        public double GetDicke()
        {
            double result = 0.0;

            // Sums every layer with no filter; an empty list gives 0.0.
            foreach (GARVOTOR_Schicht schicht in this.schichtenList)
            {
                result += schicht._Dicke;
            }

            return result;
        }

        /// <summary>
        /// gibt die Dicke der nicht Variablen Schichten im Oberbau zurück
        /// </summary>
        /// <returns>Dicke der nicht Variablen Schichten der Schichten summiert in mm</returns>
        public double GetNonVariableDicke()
        {
            double result = 0.0;

            foreach (GARVOTOR_Schicht schicht in this.schichtenList)
            {
                // Layers flagged as variable are left out, so the sum covers only the fixed part
                // of the build-up.
                if( !schicht._IsDickeVariable )
                {
                    result += schicht._Dicke;
                }
            }

            return result;
        }

        /// <summary>
        /// gibt den ObjektTyp zum zugeordneten Extra Objekt wieder
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static garvotor_interface_oberbauten3D_Definition.HB_ObjectType GetObjectType(ExtraRohbauTypDef type )
        {
            // Every value other than Stütze, including one cast from an undefined number, maps to
            // Sturz.
            if(type == ExtraRohbauTypDef.Stütze)
            {
                return garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Stütze;
            } else
            {
                return garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Sturz;
            }
            
        }
        #region garvotor_interface_oberbauten3D_oberbau implementation
        public bool HasType( garvotor_interface_oberbauten3D_Definition.HB_ObjectType type )
        {
            // Compares against internalType only; sparte plays no part.
            if ( type == internalType )
            {
                return true;    
            }

            return false;
        }
        public bool HasLayers()
        {
            return schichtenList.Count > 0;
        }
        
        public List<garvotor_interface_oberbauten3D_schicht> IF_GetSchichten()
        {
            // Returns a new list on each call, so adding or removing entries in it does not change
            // schichtenList.
            return schichtenList.ToList<garvotor_interface_oberbauten3D_schicht>();
        }

        public void IF_AddSchicht( garvotor_interface_oberbauten3D_schicht schicht )
        {
            // The cast throws InvalidCastException if the layer is not a GARVOTOR_Schicht.
            this.schichtenList.Add((GARVOTOR_Schicht)schicht);
        }

        public garvotor_interface_graphicInteractivePropertyData IF_GetPropertyData(garvotor_interface_property_data info)
        {
            return this.GetPropertyData(info);
        }
        /// <summary>
        /// gibt den Namen des Oberbaues wieder
        /// </summary>
        /// <returns></returns>
        public string IF_GetName()
        {
            return this.name;
        }


        /// <summary>
        /// gibt die größte Dicke des Oberbaues wieder
        /// </summary>
        /// <returns></returns>
        public double IF_GetDicke()
        {
            return this.GetDicke();
        }

        /// <summary>
        /// gibt die Dicke der nicht variablen Schichten wieder
        /// </summary>
        /// <returns></returns>
        public double IF_GetNonVariableDicke()
        {
            return this.GetNonVariableDicke();
        }

        /// <summary>
        /// gibt die Schicht nach index zurück
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public garvotor_interface_oberbauten3D_schicht IF_GetSchicht( int index )
        {
            // An index outside 0 to Count-1 throws ArgumentOutOfRangeException from the List
            // indexer.
            return this.schichtenList[index];
        }
        public bool IF_HasType( garvotor_interface_oberbauten3D_Definition.HB_ObjectType typ )
        {
            return this.HasType( typ );
        }

        public int IF_getSchichtenCount( )
        {
            return this.schichtenList.Count;
        }


        #endregion
        public bool CheckDataAndLinks( ref string msg )
		{
			// Starts true, so an empty layer list yields true.
			bool _fehler = true;
			foreach ( GARVOTOR_Schicht schicht in schichtenList )
			{
				// The non-short-circuit &= still checks every layer after a failure, and each
				// check receives the same msg by reference. The result is true only if every check
				// returned true.
				_fehler &= schicht.CheckComponentType( this , ref msg );
			}
			return _fehler;
		}
        public void RemoveBrokenCompnenttypeLinks()
        {
            // Delegates to each layer in list order.
            foreach (GARVOTOR_Schicht schicht in schichtenList)
            {
                schicht.RemoveBrokenCompnenttypeLinks();
            }
        }
    }
}
