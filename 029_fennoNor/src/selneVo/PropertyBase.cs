/*
 * Base for named, typed setting values: each subclass holds one value and overrides the value
 * accessors, while this class keeps the name, comment, active flag, fix flag and source that all
 * of them share. Serialization runs as a chain: a subclass writes its own version and value first
 * and then calls DefineSerializationData here for the common fields. Names are read through
 * FormatHelper, so the stored name and the shown Name can differ by the prefix.
 */
using caldero;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace selneVo
{
    public abstract class PropertyBase : SerializationInterface, IProperty
    {
        /// <summary>
        /// Raw name as it was set; Name adds the FormatHelper prefix on read, while ToString and
        /// serialization use this raw value.
        /// </summary>
        string _name = string.Empty;

        [DisplayName("Typ")]
        public abstract string TypeDisplayName { get; }

        public abstract PropertyBase CloneBase();

        public PropertyBase()
        {
            Comment = "";
            PropertySource = PropertySources.Default;
        }

        public PropertyBase(bool isFix) : this()
        {
            _isFix = isFix;
        }

        /// <summary>
        /// Constructors chain down to the parameterless one, so Comment and PropertySource get
        /// their defaults first and are then overwritten here and in the five-argument overload.
        /// </summary>
        public PropertyBase(string name, string comment, bool isActive, bool isFix) : this(isFix)
        {
            _name = name;
            Comment = comment;
            IsActive = isActive;
        }

        public PropertyBase(string name, string comment, bool isActive, bool isFix, PropertySources propertySource) : this(name, comment, isActive, isFix)
        {
            PropertySource = propertySource;
        }

        [DisplayName("Name")]
        public string Name
        {
            get => FormatHelper.GetNameString(_name);
            set => _name = value;
        }

        public string Comment { get; set; }

        public bool IsActive { get; set; }

        /// <summary>
        /// Set by the isFix constructor and read or written by serialization versions 3 and 4.
        /// </summary>
        bool _isFix = true;
        public virtual bool IsFix { get; protected set; }
        public Object FilterObj { get; set; }

        /// <summary>
        /// To get information about the source of a property
        /// </summary>
        public PropertySources PropertySource { get; protected set; }

        /// <summary>
        /// Check if Property property name is equals to param checkname
        /// </summary>
        public Boolean HasName(string checkname)
        {
            // Compares the prefixed Name with checkname using the culture-sensitive string
            // CompareTo, so callers must pass the prefixed form; with prefix "P_" and stored name
            // "Width", only "P_Width" matches.
            if (Name.CompareTo(checkname) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns value as object
        /// </summary>
        /// <returns></returns>
        public virtual Object GetValue()
        {
            return null;
        }

        /// <summary>
        /// Sets property value by passed parameter
        /// </summary>
        /// <param name="obj">Value as object</param>
        public virtual void SetValue(Object obj)
        {
        }

        /// <summary>
        /// Gets displays string of property
        /// </summary>
        public virtual string GetDisplayString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets value as string
        /// </summary>
        public virtual string GetValueString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets string by type name
        /// </summary>
        public virtual string XMLGetTypeString()
        {
            return string.Empty;
        }




        /// <inheritdoc/>
        public override string ToString()
        {
            return _name;
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // The switch picks the field layout for cb.SerializationVersion after
            // HandleVersion(4); each case is the exact field order of that version, so the
            // existing cases must keep their order.
            cb.HandleVersion(4);

            switch (cb.SerializationVersion)
            {
                case 0:
                    break;
                case 1:
                    cb.AddString(ref _name);
                    Comment = cb.AddString(Comment);
                    break;
                case 2:
                    cb.AddString(ref _name);
                    Comment = cb.AddString(Comment);
                    IsActive = cb.AddBool(IsActive);
                    break;
                case 3:
                    cb.AddString(ref _name);
                    Comment = cb.AddString(Comment);
                    IsActive = cb.AddBool(IsActive);
                    cb.AddBool(ref _isFix);
                    break;
                case 4:
                    // Version 4 is the only layout with the source byte, and it comes before the
                    // name.
                    PropertySource = (PropertySources)cb.AddByte((byte)PropertySource);
                    cb.AddString(ref _name);
                    Comment = cb.AddString(Comment);
                    IsActive = cb.AddBool(IsActive);
                    cb.AddBool(ref _isFix);
                    break;
            }
        }
    }
}
