/*
 * Base class for INotifyPropertyChanged. Derived setters call SetValue or RaisePropertyChanged,
 * and CallerMemberName fills in the calling property's name.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace fennoNor.garvotor_common
{
    public abstract class PropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged([CallerMemberName] string memberName = null)
        {
            // Copying the delegate first means an unsubscribe on another thread between the null
            // check and the call cannot null it.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler == null)
                return;
            handler(this, new PropertyChangedEventArgs(memberName));
        }

        protected void SetValue<T>(ref T field, T value, [CallerMemberName] string memberName = null)
        {
            // The event fires even when the new value equals the old one.
            field = value;
            RaisePropertyChanged(memberName);
        }
    }
}
