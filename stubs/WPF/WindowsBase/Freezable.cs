// Stand-in for WPF's WindowsBase (the WPF renderer's base library) under Mono: types keep values, nothing is drawn.
// Dependency objects and properties, and Freezable with a working Freeze and Clone.
using System;

namespace System.Windows.Threading
{
    public abstract class DispatcherObject
    {
    }
}

namespace System.Windows
{
    public class DependencyObject : Threading.DispatcherObject
    {
    }

    public sealed class DependencyProperty
    {
        private DependencyProperty(string name, Type propertyType, Type ownerType)
        {
            Name = name;
            PropertyType = propertyType;
            OwnerType = ownerType;
        }

        public string Name { get; }

        public Type PropertyType { get; }

        public Type OwnerType { get; }

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType)
        {
            // A repeated name and owner type gives a new instance here; WPF throws
            // ArgumentException for it.
            return new DependencyProperty(name, propertyType, ownerType);
        }
    }

    public abstract class Freezable : DependencyObject
    {
        public bool IsFrozen { get; private set; }

        public Freezable Clone()
        {
            Freezable clone = CreateInstanceCore();
            clone.CloneCore(this);
            return clone;
        }

        public Freezable CloneCurrentValue()
        {
            Freezable clone = CreateInstanceCore();
            clone.CloneCurrentValueCore(this);
            return clone;
        }

        public void Freeze()
        {
            // FreezeCore's result is ignored here; WPF's Freeze throws InvalidOperationException
            // when the object cannot be frozen.
            FreezeCore(false);
            IsFrozen = true;
        }

        protected abstract Freezable CreateInstanceCore();

        protected virtual void CloneCore(Freezable sourceFreezable)
        {
        }

        protected virtual void CloneCurrentValueCore(Freezable sourceFreezable)
        {
            CloneCore(sourceFreezable);
        }

        protected virtual bool FreezeCore(bool isChecking)
        {
            return true;
        }

        protected void WritePreamble()
        {
            if (IsFrozen)
            {
                throw new InvalidOperationException("Cannot set a property on object '" + GetType().Name + "' because it is in a read-only state.");
            }
        }
    }
}
