/*
 * Untyped property marked obsolete and deprecated: it holds any object, overrides no serialization
 * so only the PropertyBase fields take part, and cannot be cloned.
 */
using System;
using caldero;
using fennoNor.garvotor_system.Attributes;

namespace selneVo
{
    [Obsolete("nicht in stand gehalten (16.09.20) -mm")]
    [Orphaned(OrphanedAttribute.TypeStatus.Deprecated)]
    public class PropertyObject : PropertyBase, SerializationInterface, IProperty<System.Object>
    {
        /// <summary>
        /// Starts as a boxed 0.0, so a new instance displays a zero rather than empty text.
        /// </summary>
        private Object internalValue = 0.0;

        public PropertyObject()
            : base() { }
        public override string TypeDisplayName
        {
            get { return "object"; }
        }

        public Object Value
        {
            get { return internalValue; }
            set { internalValue = value; }
        }
        public override string GetDisplayString()
        {
            return Name + ": " + Value.ToString();
        }
        public override Object GetValue()
        {
            return Value;
        }
        public override string GetValueString()
        {
            return internalValue.ToString();
        }
        public override string XMLGetTypeString()
        {
            return "object";
        }
        public override void SetValue(Object obj)
        {
            // Another PropertyObject is unwrapped to its value; every other input, including null,
            // is stored as it is.
            if (obj is PropertyObject)
            {
                this.Value = ((PropertyObject)obj).Value;
            }
            else
            {
                this.Value = obj;
            }
        }

        public override PropertyBase CloneBase()
        {
            // Always throws, so CloneBase cannot be used on this type.
            throw new NotImplementedException(string.Format("Not implemented. Clone method in type {0}.", GetType()));
        }
    }
}
